using System;
using System.Collections.Generic;
using System.Data;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Manager for auxiliary financial statements, identified by document, security, statement
    /// type, information type and period.
    /// </summary>
    public class InfoFinaDfinSecAuxiliarGerenciador : GerenciadorBase
    {
        private InfoFinaDfinSecAuxiliarNegocios _infoFinaDfinSecAuxiliarNegocios;

        #region Construtores

        public InfoFinaDfinSecAuxiliarGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario,
            int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira,
            int numeroIdentificacaoPeriodo)
        {
            using (new GerenciadorBD())
            {
                _infoFinaDfinSecAuxiliarNegocios = new InfoFinaDfinSecAuxiliarNegocios(numeroSequencialDocumento,
                   numeroIdentificacaoValorMobiliario,
                   codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira,
                   numeroIdentificacaoPeriodo);
            }
        }

        /// <summary>
        /// The flag is only forwarded; its effect on loading is decided by the business layer.
        /// </summary>
        public InfoFinaDfinSecAuxiliarGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario,
            bool blnExportacao)
        {
            using (new GerenciadorBD())
            {
                _infoFinaDfinSecAuxiliarNegocios = new InfoFinaDfinSecAuxiliarNegocios(numeroSequencialDocumento,
                   numeroIdentificacaoValorMobiliario, blnExportacao);
            }
        }

        public InfoFinaDfinSecAuxiliarGerenciador()
        {
            using (new GerenciadorBD())
            {
                _infoFinaDfinSecAuxiliarNegocios = new InfoFinaDfinSecAuxiliarNegocios();
            }
        }
    
        #endregion

        #region Listar
        /// <summary>
        /// Método que chama o método Listar da regra de negócio
        /// </summary>
        /// <param name="codigoTipoDemonstracaoFinanceira">Código usado para validar qual parâmetro da tabela deve ser usado na consulta.</param>
        /// <param name="codigoTipoInformacaoFinanceira">Código usado para validar qual parâmetro da tabela deve ser usado na consulta.</param>
        /// <returns>
        /// Retorna uma lista de Informações Financeiras Auxiliares.
        /// </returns>
        public IList<InfoFinaDfinSecAuxiliar> Listar(int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            using (new GerenciadorBD())
                return _infoFinaDfinSecAuxiliarNegocios.Listar(codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
        }

        /// <summary>
        /// Método que lista todo os valores existente na tabela de InfoFinaDfinSecAuxiliar.
        /// </summary>
        public IList<InfoFinaDfinSecAuxiliar> ListarAll()
        {
            using (new GerenciadorBD())
                return _infoFinaDfinSecAuxiliarNegocios.ListarAll();
        }

        /// <summary>
        /// Método que faz todas as verificações nessárias para as contas fixas.
        /// </summary>
        /// <param name="lista">Lista de valores que será verificado.</param>
        public void AjustarValoresContasFixas(ref List<InfoFinaDfinSecAuxiliar> lista)
        {
            // The list is passed by ref, so the business layer may replace the caller's list
            // instance, not only change its items.
            using (new GerenciadorBD())
                _infoFinaDfinSecAuxiliarNegocios.AjustarValoresContasFixas(ref lista);
        }

        public void VerificarExistenciaPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira)
        {
            // Uses a committed transaction even though the name reads as a check, because the
            // business call may write the chart of accounts. Keep the commit.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _infoFinaDfinSecAuxiliarNegocios.VerificarExistenciaPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira);
                gerenciadorBD.CommitTransaction();
            }
        }

        public void SalvarControleVersaoPlanoConta(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoInfoFinanceira, int codigoTipoDemFinanceira)
        {
            // Opens no transaction and never commits, unlike VerificarExistenciaPlanoConta,
            // although the name suggests it saves.
            using (new GerenciadorBD())
                _infoFinaDfinSecAuxiliarNegocios.SalvarControleVersaoPlanoConta(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoInfoFinanceira, codigoTipoDemFinanceira);
        }

        #endregion

        #region Selecionar
        /// <summary>
        /// Método que chama o método Selecionar da regra de negócio.
        /// </summary>
        /// <param name="numeroSequencialDocumento">PK</param>
        /// <param name="numeroIdentificacaoPeriodo">PK</param>
        /// <param name="codigoTipoEmpresa">PK</param>
        /// <param name="codigoTipoDocumento">PK</param>
        /// <param name="numeroVersaoPlanoConta">PK</param>
        /// <param name="codigoTipoInformacaoFinanceira">PK</param>
        /// <param name="codigoTipoDemonstracaoFinanceira">PK</param>
        /// <param name="numeroConta">PK</param>
        /// <returns>Lista de dados.</returns>
        public InfoFinaDfinSecAuxiliar Selecionar(string numeroSequencialDocumento, string numeroIdentificacaoPeriodo, string codigoTipoEmpresa, string codigoTipoDocumento, string numeroVersaoPlanoConta, string codigoTipoInformacaoFinanceira, string codigoTipoDemonstracaoFinanceira, string numeroConta)
        {
            // Every key is passed as a string, so conversion and handling of empty values happen
            // in the business layer.
            using (new GerenciadorBD())
                return _infoFinaDfinSecAuxiliarNegocios.Selecionar(numeroSequencialDocumento, numeroIdentificacaoPeriodo, codigoTipoEmpresa, codigoTipoDocumento, numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira, codigoTipoDemonstracaoFinanceira, numeroConta);
        }
        #endregion

        #region Excluir
        /// <summary>
        /// Método que chama o método Excluir da regra de negócio.
        /// </summary>
        /// <param name="NumeroIdentificacaoValorMobiliario">PK</param>
        /// <param name="CodigoTipoInformacaoFinanceira">PK</param>
        /// <param name="CodigoTipoDemonstracaoFinanceira">PK</param>
        /// <param name="codigoTipoDocumento">PK</param>
        /// <param name="codigoTipoEmpresa">PK</param>
        public void Excluir(int NumeroIdentificacaoValorMobiliario, int CodigoTipoInformacaoFinanceira, int CodigoTipoDemonstracaoFinanceira, int codigoTipoDocumento, int codigoTipoEmpresa)
        {
            // Opens a plain session with no commit.
            using (new GerenciadorBD())
                _infoFinaDfinSecAuxiliarNegocios.Excluir(NumeroIdentificacaoValorMobiliario, CodigoTipoInformacaoFinanceira,
                                                        CodigoTipoDemonstracaoFinanceira, codigoTipoDocumento, codigoTipoEmpresa);
        }
        #endregion

        #region ObterFormulas
        /// <summary>
        /// Método que faz a consulta na tabela PlanoContaFormula para obter as formulas para calculo dos totais do plano de conta.
        /// </summary>
        /// <param name="codigoTipoEmpresa">Código do tipo de empresa.</param>
        /// <param name="codigoTipoDocumento">Código do tipo do documento.</param>
        /// <param name="codigoTipoDemonstracaoFinanceira">Código do tipo da demonstração financeira.</param>
        /// <param name="numeroVersaoPlanoConta">Número da versão do plano de conta.</param>
        /// <param name="codigoTipoInformacaoFinanceira">Código do tipo da informção financeira.</param>
        /// <returns>Uma string com as fórmulas existentes para os parametos informados.</returns>
        public string ObterFormulas(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira)
        {
            using (new GerenciadorBD())
                return _infoFinaDfinSecAuxiliarNegocios.ObterFormulas(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira);
        }
        #endregion
        #region Listar
        /// <summary>
        /// Método que chama o método Listar da regra de negócio
        /// </summary>
        /// <param name="codigoTipoDemonstracaoFinanceira">Código usado para validar qual parâmetro da tabela deve ser usado na consulta.</param>
        /// <param name="codigoTipoInformacaoFinanceira">Código usado para validar qual parâmetro da tabela deve ser usado na consulta.</param>
        /// <returns>
        /// Retorna uma lista de Informações Financeiras Auxiliares (PlanoConta).
        /// </returns>
        public IList<InfoFinaDfinSecAuxiliar> Listar(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // This overload, unlike the three-code Listar above, runs in a committed transaction.
            // The list is taken before the commit and returned after it, so any writes done while
            // listing are persisted.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                IList<InfoFinaDfinSecAuxiliar> lista = _infoFinaDfinSecAuxiliarNegocios.Listar(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
                gerenciadorBD.CommitTransaction();
                return lista;
            }
        }
        #endregion

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _infoFinaDfinSecAuxiliarNegocios.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Método que chama o método SalvarValoresPlanoConta da regra de negócio.
        /// </summary>
        /// <param name="informacoes">Lista com o plano de conta para ser atualizado no banco.</param>
        /// <param name="numeroIdentificacaoPeriodo">Número de Identificação do Período</param>
        public void SalvarValoresPlanoConta(List<InfoFinaDfinSecAuxiliar> informacoes, int numeroIdentificacaoPeriodo)
        {
            // Saves all rows for the given period in one transaction, so either all of them are
            // committed or none.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _infoFinaDfinSecAuxiliarNegocios.SalvarValoresPlanoConta(informacoes, numeroIdentificacaoPeriodo);
                gerenciadorBD.CommitTransaction();
            }
        }

        /// <summary>
        /// Método para excluir os dados de uma coluna de informações.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Número do valor mobiliario utilizado para filtrar a exclusão.</param>
        /// <param name="codigoTipoInformacaoFinanceira">Codigo da informação financeira para filtrar a exclusão.</param>
        /// <param name="numeroIdentificacaoPeriodo">
        ///  Número da identificação do período que será deletado. É utilizado para diferenciar
        /// os trimestres dos anos atuais com os anteriores.
        /// </param>
        public void ExcluirDadosColuna(int numeroIdentificacaoValorMobiliario, string codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // The information type is a string here, while the other methods take it as an int.
            using (new GerenciadorBD())
                _infoFinaDfinSecAuxiliarNegocios.ExcluirDadosColuna(numeroIdentificacaoValorMobiliario, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
                return _infoFinaDfinSecAuxiliarNegocios.ImportarXml(caminhoArquivo, parametros);
        }

        /// <summary>
        /// Método que chama o método ImportarXmlQuadro da regra de negócios.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho de onde o arquivo sera importado.</param>
        /// <param name="numeroSequencialDocto">Número do documento que será importado.</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _infoFinaDfinSecAuxiliarNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always throws.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método que chama o método ValidarContas da regra de negócio InfoFinaDfinSecAuxiliarNegocios.
        /// </summary>
        /// <param name="ifEspelho">Lista que valida as contas.</param>
        /// <param name="codigoTipoDemonstracaoFinanceira">Código do tipo de demonstração financeira usado na consulta.</param>
        /// <param name="codigoTipoInformacaoFinanceira">Código do tipo de informação financeira usado na consulta.</param>
        /// <param name="numeroIdentificacaoPeriodo">Número de Identificação do Período</param>
        /// <returns>Retorna um datatable com a(s) linha(s) invalidada(s).</returns>
        public DataTable ValidarContas(List<InfoFinaDfinSecAuxiliar> ifEspelho, int codigoTipoDemonstracaoFinanceira, int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo)
        {
            // Returns only the rows that failed validation, so an empty table means every row
            // passed.
            using (new GerenciadorBD())
                return _infoFinaDfinSecAuxiliarNegocios.ValidarContas(ifEspelho, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira, numeroIdentificacaoPeriodo);
        }

        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _infoFinaDfinSecAuxiliarNegocios.VerificarErros();
        }
    }
}
