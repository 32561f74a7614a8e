using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Data;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Service wrapper for chart-of-accounts values. Methods that write several rows open a
    /// transactional session and commit only after the business call returns.
    /// </summary>
    public class InfoFinaDFinGerenciador : GerenciadorBase
    {
        #region Atributos

        private InfoFinaDFinNegocios _infoFinaDFinNegocios;

        #endregion

        #region Construtores

        public InfoFinaDFinGerenciador()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _infoFinaDFinNegocios = new InfoFinaDFinNegocios();
            }
        }

        public InfoFinaDFinGerenciador(Int64 numeroSequencialDocumento, Int32 codigoTipoDemonstracaoFinanceira, Int32 codigoTipoInformacaoFinanceira, Int32 numeroIdentificacaoPeriodo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The trailing 0 is a fixed fifth argument passed to the business constructor. The
                // constructor at 491 passes the same value.
                _infoFinaDFinNegocios = new InfoFinaDFinNegocios(numeroSequencialDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo, 0);
            }
        }
        
        public InfoFinaDFinGerenciador(Int64 numeroSequencialDocumento, bool blnExportacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _infoFinaDFinNegocios = new InfoFinaDFinNegocios(numeroSequencialDocumento, blnExportacao);
            }
        }

        /// <summary>
        /// Construtor utilizado a partir do momento em que o documento já estiver salvo e a abertura do formulário no Orpheu já tiver sido definida.
        /// </summary>
        /// <param name="documento"></param>
        public InfoFinaDFinGerenciador(Documento documento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Passes documento.TipoArquivo as the second argument to select the business
                // constructor. This relies on the document's form-opening value already being set.
                _infoFinaDFinNegocios = new InfoFinaDFinNegocios(documento.NumeroSequencialDocumento, documento.TipoArquivo);
            }
        }

        /// <summary>
        /// Construtor utilizado na tela de manipulação Planocontaforaquadromanual, onde um documento de extensão pdf é aberto de dentro do Orpheu.
        /// Existe a necessidade de se pegar os parâmetros com que o arquivo pdf foi aberto pois a variável pode não estar preenchida corretamente no documento.
        /// Evitando assim qualquer problema na abertura de telas.
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="formularioAbrir"></param>
        public InfoFinaDFinGerenciador(Documento documento, string formularioAbrir)
        {
            // formularioAbrir must have at least four '|'-separated fields, or indexing throws
            // IndexOutOfRangeException. Field 0 is ignored.
            string[] str = formularioAbrir.Split('|');
            // Field 1 is the information type and field 2 the demonstration type. They are passed
            // to the constructor in the opposite order. For example, "x|2|1|3" gives information
            // 2, demonstration 1, period 3.
            Int32 CodigoTipoInformacaoFinanceira = Convert.ToInt32(str[1]);
            Int32 CodigoTipoDemonstracaoFinanceira = Convert.ToInt32(str[2]);
            // Convert.ToInt32 throws FormatException on a non-numeric field and OverflowException
            // on a value outside the Int32 range.
            Int32 NumeroIdentificacaoPeriodo = Convert.ToInt32(str[3]);

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _infoFinaDFinNegocios = new InfoFinaDFinNegocios(documento.NumeroSequencialDocumento, CodigoTipoDemonstracaoFinanceira, CodigoTipoInformacaoFinanceira, NumeroIdentificacaoPeriodo, 0);
            } 
        }

        #endregion

        #region Métodos

        public IList<InfoFinaDFin> Listar(Int32 codigoTipoDemonstracaoFinanceira, Int32 codigoTipoInformacaoFinanceira, Int32 numeroIdentificacaoPeriodo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.Listar(codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
            }
        }
        public IList<InfoFinaDFin> ListarAll()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.ListarAll();
            }
        }

        public void VerificarExistenciaPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira)
        {
            // This check may create or change rows, so it runs in a transaction and commits only
            // after the business call returns.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _infoFinaDFinNegocios.VerificarExistenciaPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira);
                gerenciadorBD.CommitTransaction();
            }
        }

        public void SalvarControleVersaoPlanoConta(Int32 codigoTipoEmpresa, Int32 codigoTipoDocumento, Int32 codigoTipoInfoFinanceira, Int32 codigoTipoDemFinanceira)
        {
            // This save opens no transaction and makes no commit here, unlike
            // SalvarValoresPlanoConta.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _infoFinaDFinNegocios.SalvarControleVersaoPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoInfoFinanceira, codigoTipoDemFinanceira);
            }
        }

        /// <summary>
        /// Ajusta valor de contas chumbadas, caso o usuario altere uma conta e que exista um valor associado a ela
        /// o mesmo será alterado no documento de acordo com as regras de negócio.
        /// Este método trata a List passada por parâmetro e retorna a mesma com os valores ajustados.
        /// </summary>
        /// <param name="lista"></param>
        public void AjustarValoresContasFixas(ref List<InfoFinaDFin> lista)
        {
            // The list is passed by ref, so the business layer may replace the caller's list
            // instance, not only adjust values in place.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _infoFinaDFinNegocios.AjustarValoresContasFixas(ref lista);
            }
        }
        /// <summary>
        /// Método que retorna a entidade InfoFinaDFin de acordo com os parametros passados por entrada
        /// Chamado no método AjustarValoresContasFixas na detalheplanocontanegocio
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="numeroIdentificacaoPeriodo"></param>
        /// <param name="codigoTipoEmpresa"></param>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="numeroVersaoPlanoConta"></param>
        /// <param name="codigoTipoInformacaoFinanceira"></param>
        /// <param name="codigoTipoDemonstracaoFinanceira"></param>
        /// <param name="numeroConta"></param>
        /// <returns></returns>
        public InfoFinaDFin Selecionar(String numeroSequencialDocumento, String numeroIdentificacaoPeriodo, String codigoTipoEmpresa, String codigoTipoDocumento, String numeroVersaoPlanoConta, String codigoTipoInformacaoFinanceira, String codigoTipoDemonstracaoFinanceira, string numeroConta)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.Selecionar(numeroSequencialDocumento, numeroIdentificacaoPeriodo, codigoTipoEmpresa, codigoTipoDocumento, numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira, codigoTipoDemonstracaoFinanceira, numeroConta);
            }
        }

        public void Excluir(Int64 NumeroSequencialDocumento, Int32 CodigoTipoInformacaoFinanceira, Int32 CodigoTipoDemonstracaoFinanceira, Int32 codigoTipoDocumento, Int32 codigoTipoEmpresa)
        {
            // This delete runs without a transaction or commit in this method.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _infoFinaDFinNegocios.Excluir(NumeroSequencialDocumento, CodigoTipoInformacaoFinanceira, CodigoTipoDemonstracaoFinanceira, codigoTipoDocumento, codigoTipoEmpresa);
            }
        }

        public String ObterFormulas(Int32 codigoTipoEmpresa, Int32 codigoTipoDocumento, Int32 codigoTipoDemonstracaoFinanceira, Int32 numeroVersaoPlanoConta, Int32 codigoTipoInformacaoFinanceira)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.ObterFormulas(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira);
            }
        }

        /// <summary>
        /// Lista da tabela espelho para leitura de dados para o cálculo das formulas os valores que estão na tabela oficial.
        /// </summary>
        /// <param name="codigoTipoDemonstracaoFinanceira"></param>
        /// <param name="codigoTipoInformacaoFinanceira"></param>
        /// <returns></returns>
        public IList<InfoFinaDFin> Listar(Int32 codigoTipoEmpresa, int codigoTipoDocumento, Int32 codigoTipoDemonstracaoFinanceira, Int32 codigoTipoInformacaoFinanceira, Int32 numeroIdentificacaoPeriodo)
        {
            // This overload runs in a transaction and commits before returning, because the
            // business call may write while listing. The list is returned only after the commit
            // succeeds.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                IList<InfoFinaDFin> retorno = _infoFinaDFinNegocios.Listar(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
                gerenciadorBD.CommitTransaction();
                return retorno;
            }
        }


        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _infoFinaDFinNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public void SalvarValoresPlanoConta(List<InfoFinaDFin> informacoes, Int32 numeroIdentificacaoPeriodo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                // All rows for the period are saved under one commit. If any row fails, the commit
                // at the next line is skipped.
                _infoFinaDFinNegocios.SalvarValoresPlanoConta(informacoes, numeroIdentificacaoPeriodo);
                gerenciadorBD.CommitTransaction();
            }
        }

        public void ExcluirDadosColuna(Int64 numeroSequencialDocumento, String codigoTipoInformacaoFinanceira, Int32 numeroIdentificacaoPeriodo)
        {
            // Unlike the saves above, this delete runs without a transaction or commit here.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _infoFinaDFinNegocios.ExcluirDadosColuna(numeroSequencialDocumento, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
            }
        }
        
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.ImportarXmlQuadroITRDFP(caminhoArquivo, FormularioAbrir, numeroSequencialDocto);
            }
        }

        public DataTable ValidarContas(List<InfoFinaDFin> ifEspelho, Int32 codigoTipoDemonstracaoFinanceira, Int32 codigoTipoInformacaoFinanceira, Int32 numeroIdentificacaoPeriodo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.ValidarContas(ifEspelho, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
            }
        }

        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.VerificarErros();
            }
        }

        /// <summary>
        /// Método que valida contas da tela DF
        /// Lista os detalhes das contas do plano de contas.
        /// </summary>
        /// <param name="codigoTipoEmpresa"></param>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="codigoTipoDemonstracaoFinanceira"></param>
        /// <param name="versaoPlanoConta"></param>
        /// <param name="codigoTipoInformacaoFinanceira"></param>
        /// <returns></returns>
        public IList<DetalhePlanoConta> ListarDetalhePlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, Int32 versaoPlanoConta,
                                                                int codigoTipoInformacaoFinanceira)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.ListarDetalhePlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, versaoPlanoConta, codigoTipoInformacaoFinanceira);
            }
        }

        /// <summary>
        /// Utilizado para abertura do formulario ITR.
        /// </summary>
        public List<InfoFinaDFin> Selecionar(Int64 numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _infoFinaDFinNegocios.Selecionar(numeroSequencialDocumento);
            }
        }


        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _infoFinaDFinNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);             
                
            }
        }
        /// <summary>
        /// Implementação para salvar Demonstração Financeira de Empresa de Seguro.
        /// </summary>
        /// <param name="informacoes"></param>
        /// <param name="excluirAnteriores"></param>
        /// <param name="numeroIdentificacaoPeriodo"></param>
        public void SalvarValoresPlanoConta(List<InfoFinaDFin> informacoes, Int32 numeroIdentificacaoPeriodo, bool excluirAnteriores, long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                // excluirAnteriores and the document number are passed through unchanged. Removing
                // previous rows and saving the new ones happen in the same transaction, committed
                // together.
                _infoFinaDFinNegocios.SalvarValoresPlanoConta(informacoes, numeroIdentificacaoPeriodo, excluirAnteriores, numeroSequencialDocumento);
                gerenciadorBD.CommitTransaction();
            }
        }

        #endregion
    }
}
