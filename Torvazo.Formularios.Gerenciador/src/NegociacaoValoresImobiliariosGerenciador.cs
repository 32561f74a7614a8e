using System;
using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Gerenciador da Negociocao Valores Imobiliarios
    /// </summary>
    public class NegociacaoValoresImobiliariosGerenciador : GerenciadorBase, INegociacaoValoresImobiliariosNegocios
    {
        /// <summary>
        /// Assigned by either constructor inside a database scope.
        /// </summary>
        private NegociacaoValoresImobiliariosNegocios _negociacaoValoresImobiliariosNegocios;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="documento"></param>
        public NegociacaoValoresImobiliariosGerenciador(Documento documento)
        {
            // The document is passed to the business layer while a scope is open, so loading the
            // document's trades is covered.
            using (new GerenciadorBD())
            {
                _negociacaoValoresImobiliariosNegocios = new NegociacaoValoresImobiliariosNegocios(documento);
            }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public NegociacaoValoresImobiliariosGerenciador()
        {
            using (new GerenciadorBD())
            {
                // Same as above, but with no document bound to the business layer.
                _negociacaoValoresImobiliariosNegocios = new NegociacaoValoresImobiliariosNegocios();
            }
        }

        #region Métodos (19) 

        // Métodos Públicos (19) 

        /// <summary>
        /// Atualiza as informações da negociacao
        /// </summary>
        public void Atualizar(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
        {
            using (new GerenciadorBD())
            {
                // Every public method wraps the business call in its own scope, so two calls never
                // share one.
                _negociacaoValoresImobiliariosNegocios.Atualizar(negociacaoValoresImobiliarios);
            }
        }
        /// <summary>
        /// Exclui os dados da negociacao
        /// </summary>
        public void Excluir(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
        {
            using (new GerenciadorBD())
            {
                _negociacaoValoresImobiliariosNegocios.Excluir(negociacaoValoresImobiliarios);
            }
        }

        /// <summary>
        /// Efetua as operações de inclusão, remoção e atualiza na grid de dados da negociação
        /// </summary>
        /// <param name="NegociacaoValoresImobiliariosPessoasVinculadasNovo">Nova Negociacao</param>
        /// <param name="negociacaoValoresImobiliariosPessoasVinculadas">Negociacao visivel na grid</param>
        /// <param name="tipoOperacaoGrid">Inclusão/Remoção/Atualização</param>
        public void gerenciarGrid(NegociacaoValoresImobiliariosPessoasVinculadas NegociacaoValoresImobiliariosPessoasVinculadasNovo,
                                  NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas,
                                  NegociacaoValoresImobiliariosNegocios.TipoOperacaoGrid tipoOperacaoGrid)
        {
            using (new GerenciadorBD())
            {
                // This overload takes the new value and the row currently shown separately, so an
                // update can compare or replace the existing grid entry.
                _negociacaoValoresImobiliariosNegocios.gerenciarGrid(NegociacaoValoresImobiliariosPessoasVinculadasNovo, negociacaoValoresImobiliariosPessoasVinculadas, tipoOperacaoGrid);
            }
        }

        /// <summary>
        /// Efetua as operações de inclusão, remoção e atualiza na grid de dados da negociação
        /// </summary>
        /// <param name="negociacaoValoresImobiliariosPessoasVinculadas">Dados da Negociacao</param>
        /// <param name="tipoOperacaoGrid">Inclusão/Remoção/Atualização</param>
        public void gerenciarGrid(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas,
                                  NegociacaoValoresImobiliariosNegocios.TipoOperacaoGrid tipoOperacaoGrid)
        {
            using (new GerenciadorBD())
            {
                // This overload passes only one row, for the operations that need no replacement
                // value.
                _negociacaoValoresImobiliariosNegocios.gerenciarGrid(negociacaoValoresImobiliariosPessoasVinculadas, tipoOperacaoGrid);
            }
        }

        /// <summary>
        /// Retorna lista com a negociação corrente
        /// </summary>
        public List<NegociacaoValoresImobiliariosPessoasVinculadas> ListaGridCorrente
        {
            get
            {
                // A property getter that opens a database scope on every read. Repeated reads,
                // such as in a loop, each open and close one.
                using (new GerenciadorBD())
                {
                    return _negociacaoValoresImobiliariosNegocios.ListaGridCorrente;
                }
            }
        }

        /// <summary>
        /// Listar Negociacao Valores Imobiliarios
        /// </summary>
        /// <param name="Agregado"></param>
        /// <returns>Lista de negociacao imobiliarios</returns>
        public IList<NegociacaoValoresImobiliarios> Listar(bool Agregado, bool visualizarCampoNovo)
        {
            using (new GerenciadorBD())
            {
                // Agregado and visualizarCampoNovo are passed through as filters; both are chosen
                // by the business layer.
                return _negociacaoValoresImobiliariosNegocios.Listar(Agregado, visualizarCampoNovo);
            }
        }

        /// <summary>
        /// Busca um obejeto na Grid pelo indice
        /// </summary>
        /// <param name="indice">Indicador para pesquisar o objeto</param>
        /// <returns></returns>
        public NegociacaoValoresImobiliariosPessoasVinculadas ObterElementoGrid(int indice)
        {
            using (new GerenciadorBD())
            {
                // The index refers to a position in the current grid list. Range checking is left
                // to the business layer.
                return _negociacaoValoresImobiliariosNegocios.ObterElementoGrid(indice);
            }
        }

        /// <summary>
        /// Retorna o indice de um determinado elemento que esta na grid
        /// </summary>
        /// <param name="negociacaoValoresImobiliariosPessoasVinculadas">NegociacaoValorImoveisPessoasVinculadas</param>
        /// <returns>Indice do elemento da grid</returns>
        public int ObterIndiceElementoGrid(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas)
        {
            using (new GerenciadorBD())
            {
                // The reverse of ObterElementoGrid: maps a grid row object back to its index.
                return _negociacaoValoresImobiliariosNegocios.ObterIndiceElementoGrid(negociacaoValoresImobiliariosPessoasVinculadas);
            }
        }

        /// <summary>
        /// Obter Primeiro Registro da NegociacaoValoresImobiliarios
        /// </summary>
        /// <param name="Agregado"></param>
        /// <returns></returns>
        public NegociacaoValoresImobiliarios ObterPrimeiroRegistro(bool Agregado)
        {
            using (new GerenciadorBD())
            {
                // Returns the first record for the given Agregado value.
                return _negociacaoValoresImobiliariosNegocios.ObterPrimeiroRegistro(Agregado);
            }
        }

        /// <summary>
        /// Insere uma negociação na lista, corrigindo também o
        /// TipoOperacao para será aplicado nesta negociacao
        /// </summary>
        public int Salvar(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
        {
            using (new GerenciadorBD())
            {
                // The returned int comes from the business layer's Salvar.
                return _negociacaoValoresImobiliariosNegocios.Salvar(negociacaoValoresImobiliarios);
            }
        }

        /// <summary>
        /// SalvarInformacoes
        /// </summary>
        /// <param name="negociacaoValoresImobiliarios">Informacoes da Negociacao</param>
        /// <param name="_inclusao">Tipo de Operacao</param>
        public void SalvarInformacoes(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios, bool _inclusao)
        {
            using (new GerenciadorBD())
            {
                // _inclusao selects between insert and update handling in the business layer.
                _negociacaoValoresImobiliariosNegocios.SalvarInformacoes(negociacaoValoresImobiliarios, _inclusao);
            }
        }

        /// <summary>
        /// Selecionar uma Entidade na Grid a partir de seu ID.
        /// </summary>
        /// <param name="numeroIdentificadorNegociacaoValoresImobiliarios"></param>
        /// <param name="Agregado"></param>
        /// <returns>NegociacaoValoresImobiliarios</returns>
        public NegociacaoValoresImobiliarios Selecionar(int numeroIdentificadorNegociacaoValoresImobiliarios, bool Agregado)
        {
            using (new GerenciadorBD())
            {
                // The lookup uses both the identifier and Agregado, so the same id may give
                // different results depending on the flag.
                return _negociacaoValoresImobiliariosNegocios.Selecionar(numeroIdentificadorNegociacaoValoresImobiliarios, Agregado);
            }
        }

        /// <summary>
        /// Valida campos de texto
        /// </summary>
        /// <param name="texto">Texto a ser validado</param>
        public void ValidarCamposText(string texto)
        {
            using (new GerenciadorBD())
            {
                // Validation runs in a scope and reports problems by throwing, since nothing is
                // returned.
                _negociacaoValoresImobiliariosNegocios.ValidarCamposText(texto);
            }
        }

        /// <summary>
        /// ValidarData
        /// </summary>
        /// <param name="data"></param>
        public void ValidarData(string data)
        {
            using (new GerenciadorBD())
            {
                // The date arrives as a string and is parsed and checked by the business layer.
                _negociacaoValoresImobiliariosNegocios.ValidarData(data);
            }
        }


        /// <summary>
        /// Verifica se a grid foi preenchida com alguma informacao 
        /// </summary>
        /// <returns></returns>
        public void ValidarGrid()
        {
            using (new GerenciadorBD())
            {
                // Returns nothing. An empty grid is reported through the business layer rather
                // than a return value.
                _negociacaoValoresImobiliariosNegocios.ValidarGrid();
            }
        }
        #endregion Métodos 
        #region [Public]

        /// <summary>
        /// Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                // Export runs inside a scope around the business layer's export.
                _negociacaoValoresImobiliariosNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                // The parameters array is passed on unchanged.
                return _negociacaoValoresImobiliariosNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importar Xml Quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                // The import is bound to the document given by numeroSequencialDocto.
                return _negociacaoValoresImobiliariosNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Importar Xml Quadro ITRDFP
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Verificar se campo quadro está correto
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                // Validation runs inside a scope and returns the list of Validador entries.
                return _negociacaoValoresImobiliariosNegocios.VerificarErros();
            }
        }

        #endregion
    }
}
