/*
 * Declares the business contract for securities trading by linked persons. A grid of linked-person
 * entries is changed through gerenciarGrid using a TipoOperacaoGrid declared in
 * NegociacaoValoresImobiliariosNegocios, and it is exposed through ListaGridCorrente. The parent
 * record is selected, listed, saved, updated and removed, with an Agregado flag passed to the
 * reads.
 */
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;
using System;


namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface INegociacaoValoresImobiliariosNegocios : IXml
    {
        #region Métodos
        void ValidarGrid();
        /// <summary>
        /// ObterElementoGrid and ObterIndiceElementoGrid are inverse lookups between a grid
        /// position and its entry.
        /// </summary>
        NegociacaoValoresImobiliariosPessoasVinculadas ObterElementoGrid(Int32 indice);
        Int32 ObterIndiceElementoGrid(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas);
        void ExportarXml(String caminhoArquivo);
        Object ImportarXml(String caminhoArquivo, params object[] parametros);
        IList<Validador> VerificarErros();
        Int32 Salvar(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios);
        void SalvarInformacoes(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios, Boolean _inclusao);
        void ValidarData(String data);
        void Atualizar(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios);
        void Excluir(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios);
        void gerenciarGrid(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas, NegociacaoValoresImobiliariosNegocios.TipoOperacaoGrid tipoOperacaoGrid);
        /// <summary>
        /// Takes a new entry and an existing one, so a single grid operation can refer to both.
        /// </summary>
        void gerenciarGrid(NegociacaoValoresImobiliariosPessoasVinculadas NegociacaoValoresImobiliariosPessoasVinculadasNovo, NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas, NegociacaoValoresImobiliariosNegocios.TipoOperacaoGrid tipoOperacaoGrid);
        void ValidarCamposText(String texto);
        NegociacaoValoresImobiliarios ObterPrimeiroRegistro(Boolean Agregado);
        NegociacaoValoresImobiliarios Selecionar(Int32 numeroIdentificadorNegociacaoValoresImobiliarios, Boolean Agregado);
        IList<NegociacaoValoresImobiliarios> Listar(Boolean Agregado, Boolean visualizaCampoNovo);

        #endregion

        #region Atributos
        List<NegociacaoValoresImobiliariosPessoasVinculadas> ListaGridCorrente { get; }

        #endregion
    }
}
