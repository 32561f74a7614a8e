/*
 * Declares the business contract for a share repurchase-plan form. Plans and the class and species
 * lookups come as BindingList, so they can feed data-bound controls. Each field has a validator
 * taking the entered text. Several validators also take the acquired share quantity and a flag
 * choosing whether to check against it. The currency and scale getters read from the document
 * exposed by Documento.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using System.ComponentModel;
using System;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IPlanoRecompraAcoesNegocios:IXml
    {

        #region Metodos
        bool CarregamentoInicial { set; get; }

        bool HouveAlteracao { get; set; }

        void Salvar();

        System.ComponentModel.BindingList<PlanoRecompraAcoes> ListarPlanosRecompra();

        System.ComponentModel.BindingList<DetalheDominio> ListarClasseAcoes();

        System.ComponentModel.BindingList<DetalheDominio> ListarEspecieAcoes();
        /// <summary>
        /// Lista de Planos de Recompra
        /// </summary>
        System.ComponentModel.BindingList<PlanoRecompraAcoes> PlanosRecompra { get; }
        #endregion

        #region Validações

        void ValidarDataDeliberacao(String valor);

        /// <summary>
        /// The start-date check takes the deliberation date, and the end-date check takes the start
        /// date, so each bound is validated against the field before it.
        /// </summary>
        void ValidarDataInicioPeriodoRecompra(String dataDeliberacao, String data);

        void ValidarDataFimPeriodoRecompra(String dataInicio, String dataFim);

        void ValidarCaracteristicasImportantes(String valor);

        void ValidarQuantidadeAcoes(String valor);

        String RecuperarEscalaQuantidade();

        /// <summary>
        /// Every validator in this group takes qtdeAcoesAdquiridas with verificarQtde, which lets
        /// the caller decide whether the field is checked against the acquired quantity.
        /// </summary>
        void ValidarClasseAcoes(String valor, String codigoOpcaoEspecie, Int64 qtdeAcoesAdquiridas, Boolean verificarQtde);

        void ValidarEspecieAcoes(String valor, Int64 qtdeAcoesAdquiridas, Boolean verificarQtde);

        void ValidarPercentualAcoesCirculacao(String valor, Int64 qtdeAcoesAdquiridas, Boolean verificarQtde);

        void ValidarPrecoPonderado(String valor, Int64 qtdeAcoesAdquiridas, Boolean verificarQtde);

        void ValidarReservasLucros(String valor, Int64 qtdeAcoesAdquiridas, Boolean verificarQtde);

        /// <summary>
        /// Unlike the single-argument overload, this one takes the text of every dependent field
        /// and returns a String instead of void.
        /// </summary>
        String ValidarQuantidadeAcoes(String valor, String reservas, String especieAcoes, String classeAcoes, String precoPonderado, String percentualCirculacao);

        String RetornarDescricaoEspecieAcoes(Int32 codigoOpcao);

        String RetornarDescricaoClasseAcoes(Int32 codigoOpcao);

        Documento Documento { get; }

        String RecuperarEscalaMoeda();

        String RecuperarMoeda();

        /// <summary>
        /// Método que retorna todos os erros da tela
        /// </summary>
        /// <returns>Lista de Erros de Cadastro</returns>
        IList<Validador> VerificarErros();

        #endregion
    }
}
