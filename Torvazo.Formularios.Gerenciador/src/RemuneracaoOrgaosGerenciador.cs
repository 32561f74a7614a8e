using System.Collections.Generic;
using System.ComponentModel;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Front for the board pay section. It does not derive from GerenciadorBase, so it is not one
    /// of the XML override set. It exposes the same import and export names as ordinary methods.
    /// </summary>
    public class RemuneracaoOrgaosGerenciador
    {
        #region " Atributos "
            private RemuneracaoOrgaosNegocios _remNegocios;
        #endregion

        #region " Construtores "
            /// <summary>
            /// Metodo construtor da classe
            /// </summary>
            public RemuneracaoOrgaosGerenciador()
            {
                using (new GerenciadorBD())
                {
                    _remNegocios = new RemuneracaoOrgaosNegocios();
                }
            }

            /// <summary>
            /// Construtor com sequencial
            /// </summary>
            /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
            public RemuneracaoOrgaosGerenciador(long numeroSequencialDocumento)
            {
                using (new GerenciadorBD())
                {
                    _remNegocios = new RemuneracaoOrgaosNegocios(numeroSequencialDocumento);
                }
            }

            /// <summary>
            /// documento must not be null. Only its NumeroSequencialDocumento is kept; the rest of
            /// the document is not passed on.
            /// </summary>
            public RemuneracaoOrgaosGerenciador(Documento documento)
            {
                using (new GerenciadorBD())
                {
                    _remNegocios = new RemuneracaoOrgaosNegocios(documento.NumeroSequencialDocumento);
                }
            }
        #endregion

        #region " Metodos "
            /// <summary>
            /// Exclui item da lista(recebe o índice do item a ser excluido)
            /// </summary>
            /// <param name="index">Índice do item a ser excluido</param>
            public void ExcluirDaLista(int index)
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.ExcluirDaLista(index);
                }
            }
            /// <summary>
            /// Adicionar na lista de itens a remuneração
            /// </summary>
            /// <param name="rem">Entidade remuneração</param>
            public void AdicionarLista(RemuneracaoOrgaoDiretoria rem, int indice)
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.AdicionarLista(rem, indice);
                }
            }
            /// <summary>
            /// Método seta alterado para true
            /// </summary>
            public void SinalarAlteracao()
            {
                _remNegocios.SinalarAlteracao();
            }
            /// <summary>
            /// Método de recurpeação da escala de moeda
            /// </summary>
            public string RecuperarEscalaMoeda()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.RecuperarEscalaMoeda();
                }
            }
        #endregion

        #region " Propriedades(GET/SET) "
            /// <summary>
            /// Propriedade para flag de alteração na tela
            /// </summary>
            public bool HouveAlteracao
            {
                get { return _remNegocios.HouveAlteracao; }
            }

            /// <summary>
            /// Write-only here, so callers cannot read back the value they set.
            /// </summary>
            public bool CarregamentoInicial
            {
                set { _remNegocios.CarregamentoInicial = value; }
            }
        #endregion

        #region " Métodos "
            /// <summary>
            /// Grava alterações no banco de dados
            /// </summary>
            public void Salvar()
            {
                using (new GerenciadorBD())
                {
                    using (TransactionScope trans = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _remNegocios.Salvar();
                        // If this is skipped, disposing the TransactionScope rolls back every
                        // write done inside it.
                        trans.Complete();
                    }
                }
            }

            /// <summary>
            /// Adiciona uma lista de remunerações dos órgãos de Administração
            /// </summary>
            /// <param name="remOrgao">Lista de remuneração</param>
            public void AdicionarList(List<RemuneracaoOrgaoDiretoria> remOrgao)
            {
                _remNegocios.AdicionarList(remOrgao);
            }

            /// <summary>
            /// Atribui número sequencial do documento a tabela remuneração individual orgãos de Administração
            /// </summary>
            /// <param name="value">Número sequencial do documento</param>
            public void AtribuirNumeroSequencial(long value)
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.AtribuirNumeroSequencial(value);
                }
            }

            /// <summary>
            /// retorna o número sequencial do documento, referente a tabela remuneração individual órgão da administração
            /// </summary>
            /// <returns>Número do sequencial do documento</returns>
            public long RetornarNumeroSequencial()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.RetornarNumeroSequencial();
                }
            }

            /// <summary>
            /// atribui o código do órgão de administração às propriedades de remuneração
            /// </summary>
            /// <param name="valor">Código do orgão de administração</param>
            public void AtribuirCodigoAdministracao(string valor) 
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.AtribuirCodigoAdministracao(valor);
                }
            }

            /// <summary>
            /// retorna o código de administração de remuneração
            /// </summary>
            /// <returns>Código do tipo órgão de administração</returns>
            public string RetornarCodigoOrgaoAdministracao()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.RetornarCodigoOrgaoAdministracao();
                }
            }

            /// <summary>
            /// atribuir a quantidade de membros do orgão de administração ao valor da entidade remunercao
            /// </summary>
            /// <param name="valor">Quantidade de membros</param>
            public void AtribuirQuantidadeMembroOrgao(string valor) 
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.AtribuirQuantidadeMembroOrgao(valor);
                }
            }

            /// <summary>
            /// retorna a quantidade de membros do orgão de administração
            /// </summary>
            /// <returns>Valor da quantidade de membros do órgão</returns>
            public string RetornarQuantidadeMembroOrgao()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.RetornarQuantidadeMembroOrgao();
                }
            }

            /// <summary>
            /// atribuir o valor da maior remuneração da entidade remuneracao
            /// </summary>
            /// <param name="valor">Valor da maior remuneração</param>
            public void AtribuirValorMaiorRemuneracao(string valor) 
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.AtribuirValorMaiorRemuneracao(valor);
                }
            }

            /// <summary>
            /// retorna o valor da maior remuneração
            /// </summary>
            public string RetornarValorMaiorRemuneracao()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.RetornarValorMaiorRemuneracao();
                }
            }

            /// <summary>
            /// retorna o valor da menor remuneração do orgão de administração
            /// </summary>
            public string RetornarValorMenorRemuneracao()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.RetornarValorMenorRemuneracao();
                }
            }

            /// <summary>
            /// retorna o valor da remuneração média
            /// </summary>
            public string RetornarValorMediaRemuneracao()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.RetornarValorMediaRemuneracao();
                }
            }
            /// <summary>
            /// atribui o valor da menor remuneração a entidade remunercao
            /// </summary>
            /// <param name="valor">Valor da menor remuneração</param>
            public void AtribuirValorMenorRemuneracao(string valor) 
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.AtribuirValorMenorRemuneracao(valor);
                }
            }

            /// <summary>
            /// atribuir o valor da remuneração média da entidade remuneração
            /// </summary>
            /// <param name="valor">Valor da remuneração média</param>
            public void AtribuirValorMediaRemuneracao(string valor) 
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.AtribuirValorMediaRemuneracao(valor);
                }
            }

            /// <summary>
            /// atribui o número do exercício social a entidade remuneração
            /// </summary>
            /// <param name="valor">Número do exercício social</param>
            public void AtribuirNumeroExercicioSocial(int valor) 
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.AtribuirNumeroExercicioSocial(valor);
                }
            }

            /// <summary>
            /// retorna a quantidade do número do exercício social
            /// </summary>
            public int RetornarNumeroExercicioSocial()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.RetornarNumeroExercicioSocial();
                }
            }

            /// <summary>
            /// atribuir a descrição da remuneração do órgão a entidade remuneração
            /// </summary>
            /// <param name="valor">Descrição da remuneração do órgão</param>
            public void AtribuirDescricaoRemuneracaoOrgao(string valor) 
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.AtribuirDescricaoRemuneracaoOrgao(valor);
                }
            }

            /// <summary>
            /// retorna a descrição da remunecaração do orgão
            /// </summary>
            public string RetornarDescricaoRemuneracaoOrgao()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.RetornarDescricaoRemuneracaoOrgao();
                }
            }

            /// <summary>
            /// Lista os tipos de órgãos de administração para o combo
            /// </summary>
            /// <returns>Tipos de órgãos de administração</returns>
            public BindingList<DetalheDominio> ListarTipoOrgaoAdministracao()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.ListarTipoOrgaoAdministracao();
                }
            }

            /// <summary>
            /// Lista das remunerações cadastradas
            /// </summary>
            /// <returns>Lista das remunerações cadastradas</returns>
            public IList<RemuneracaoOrgaoDiretoria> ListarRemuneracoes()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.ListarRemuneracoes();
                }
            }

            /// <summary>
            /// Lista datas de exercícios sociais
            /// </summary>
            /// <returns>Datas dos exercícios sociais</returns>
            public BindingList<DatasExerciciosSociais> ListarDatasExerciciosSociais()
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.ListarDatasExerciciosSociais();
                }
            }

            /// <summary>
            /// rotina que importa o xml
            /// </summary>
            /// <param name="caminhoArquivo">Caminho</param>
            /// <param name="parametros">Parâmetros da importação</param>
            public object ImportarXml(string caminhoArquivo, params object[] parametros)
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.ImportarXml(caminhoArquivo, parametros);
                }
            }

            /// <summary>
            /// rotina que importa o xml,
            /// Quadro: Remuneração individual órgão de Administração
            /// </summary>
            /// <param name="caminhoArquivo">Caminho</param>
            /// <param name="numeroSequencialDocumento">Número do documento</param>
            public object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocumento)
            {
                using (new GerenciadorBD())
                {
                    return _remNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocumento);
                }
            }

            /// <summary>
            /// Método que Exporta Xml
            /// </summary>
            /// <param name="caminhoArquivo">Caminho</param>
            public void ExportarXml(string caminhoArquivo)
            {
                using (new GerenciadorBD())
                {
                    _remNegocios.ExportarXml(caminhoArquivo);
                }
            }
        #endregion
    }
}
