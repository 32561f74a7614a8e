using System;
using System.Data.SqlClient;
using System.Transactions;
using System.Collections.Generic;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Same per-call scope pattern as the history facade. Here, every constructor builds the
    /// business object inside a scope.
    /// </summary>
    public class InformacoesFinanceirasGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Holds the pending-changes list and the account fields set through the Atribuir methods
        /// between calls.
        /// </summary>
        private InformacoesFinanceirasNegocios _informacoesFinanceirasNegocios;
        /// <summary>
        /// Inicializa uma nova instância da classe <see cref="InformacoesFinanceirasGerenciador"/>.
        /// </summary>
        public InformacoesFinanceirasGerenciador()
        {
            using (new GerenciadorBD())
            {
                _informacoesFinanceirasNegocios = new InformacoesFinanceirasNegocios();
            }
        }

        /// <summary>
        /// A null documento throws NullReferenceException inside the using. Dispose runs on the
        /// scope before the exception leaves the constructor.
        /// </summary>
        public InformacoesFinanceirasGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _informacoesFinanceirasNegocios = new InformacoesFinanceirasNegocios(documento.NumeroSequencialDocumento);
            }
        }

        public InformacoesFinanceirasGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _informacoesFinanceirasNegocios = new InformacoesFinanceirasNegocios(numeroSequencialDocumento);
            }
        }

        #region InformacoesFinanceirasGerenciador Members

        /// <summary>
        /// Método utilizado para salvar as informações financeiras
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    _informacoesFinanceirasNegocios.Salvar();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método utilizado para atualizar as informações financeiras
        /// </summary>
        public void Atualizar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    _informacoesFinanceirasNegocios.Atualizar();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método utilizado para Listar os tipos de Informações Financeiras
        /// </summary>
        public IList<DetalheDominio> ListarTipoInformacoesFinanceiras()
        {
            using (new GerenciadorBD())
            {
                return _informacoesFinanceirasNegocios.ListarDominiosTipoInfomarcoesFinanceiras();
            }
        }

        /// <summary>
        /// Método utilizado para listar as informações contábeis
        /// </summary>
        public IList<InformacoesFinanceiras> Listar()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    return _informacoesFinanceirasNegocios.Listar();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Adiciona a informação financeira na Lista de Alteração
        /// </summary>
        public void AdicionarListaAlteracao(InformacoesFinanceiras info)
        {
            using (new GerenciadorBD())
            {
                // Queues the item in the change list. Nothing is written until AtualizarLista,
                // Salvar or Atualizar runs.
                _informacoesFinanceirasNegocios.AdicionarListaAlteracao(info);
            }
        }

        /// <summary>
        /// Atualiza a Lista de acordo com as ações
        /// </summary>
        public void AtualizarLista()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    // Applies the queued changes to the list according to the action recorded for
                    // each item. Call it after the AdicionarListaAlteracao calls.
                    _informacoesFinanceirasNegocios.AtualizarLista();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atribui o detalhe do Plano de Conta
        /// </summary>
        /// <param name="detalhePlanoConta">DetalhePlanoConta</param>
        public void AtribuirDetalhePlanoConta(DetalhePlanoConta detalhePlanoConta)
        {
            using (new GerenciadorBD())
            {
                _informacoesFinanceirasNegocios.AtribuirDetalhePlanoConta(detalhePlanoConta);
            }
        }

        /// <summary>
        /// Atribui a descrição da conta
        /// </summary>
        public void AtribuirDescricaoConta(string descricaoConta)
        {
            using (new GerenciadorBD())
            {
                _informacoesFinanceirasNegocios.AtribuirDescricaoConta(descricaoConta);
            }
        }

        /// <summary>
        /// Atribui o Código do Exercicio Social
        /// </summary>
        /// <param name="numeroExercicioSocial">Código do Exercicio Social</param>
        public void AtribuirNumeroExercicioSocial(int numeroExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                _informacoesFinanceirasNegocios.AtribuirNumeroExercicioSocial(numeroExercicioSocial);
            }
        }

        /// <summary>
        /// Atribui o Valor da Conta
        /// </summary>
        /// <param name="valorConta">Valor da Conta</param>
        public void AtribuirValorConta(decimal valorConta)
        {
            using (new GerenciadorBD())
            {
                _informacoesFinanceirasNegocios.AtribuirValorConta(valorConta);
            }
        }

        /// <summary>
        /// Verifica se o Plano de Conta já está em uso.
        /// Retorna uma exceção caso o mesmo Plano de Conta esteja sendo usado.
        /// </summary>
        public void VerificarExistenciaPlanoConta()
        {
            using (new GerenciadorBD())
            {
                // Signals an account plan already in use by throwing, not by a return value. Call
                // it before Salvar to avoid a duplicate account.
                _informacoesFinanceirasNegocios.VerificarExistenciaPlanoConta();
            }
        }
        #endregion

        #region Métodos Herdados da Classe GerenciadorBase

        /// <summary>
        /// Exporta os dados dos controles para um arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo, indicando onde o mesmo será gerado</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _informacoesFinanceirasNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importa os dados do arquivo XML gerado pelo Documento Digital e preenche os campos correspondentes
        /// na interface com o Usuário
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo XML a ser importado</param>
        /// <param name="parametros">Dependendo do parametro este método pode retornar um objeto</param>
        /// <returns>Dependendo do parametro este método pode retornar um objeto</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _informacoesFinanceirasNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importa os dados do arquivo XML gerado pelo Documento Digital no digitador primário e preenche os campos correspondentes
        /// na tabela com as informacoes financeiras e institucional.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo XML a ser importado</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _informacoesFinanceirasNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Operação não implementada neste gerenciador.
        /// </summary>
        /// <param name="caminhoArquivo">Caminho e nome do arquivo XML a ser importado</param>
        /// <param name="FormularioAbrir">Formulário atual(ITR ou DFP)</param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always throws System.Exception without opening a scope. The ITR/DFP import is not
            // handled by this manager.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Verifica erros de preenchimento dos dados informados nos controles
        /// </summary>
        /// <returns>Retorna uma coleção de erros ocorridos durante a execução</returns>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _informacoesFinanceirasNegocios.VerificarErros();
            }
        }

        #endregion

        #region Métodos Genéricos

        /// <summary>
        /// Método utilizado para listar as informações contábeis
        /// </summary>
        public IList<DetalhePlanoConta> ListarInformacoesFinanceiras()
        {
            using (new GerenciadorBD())
            {
                return _informacoesFinanceirasNegocios.ListarInformacoesFinanceiras();
            }
        }
        #endregion
    }
}
