/*
 * Declares the business contract for a screen of selected financial information: listing records,
 * the lookup domains and fiscal years they draw on, validating dates, saving, and gathering
 * errors.
 */
using System;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IInfoFinSelNegocio:IXml
    {
        IList<InfoFinSel> Listar();

        IList<DetalheDominio> ListarDividendoDistribuido();

        IList<DetalheDominio> ListarClassificacaoAcao(Int32 versaoDominioRecursivo, Int16 opcaoDominioRecursivo);

        IList<DetalheDominio> ListarEspecieAcao();

        IList<ExercicioSocial> ListarExercicios();

        IList<InfoFinSelEspeClasAcao> ListarInfoFinSelEspeClasAcao(Int32 numeroExercicioSocial);

        void Salvar();

        void VerificarDataValida(String data);

        /// <summary>
        /// Takes the fiscal year's start and end along with the date, so the range check needs no
        /// other state.
        /// </summary>
        void ValidarData(DateTime data, DateTime dataInicioExercicioSocial, DateTime dataFimExercicioSocial);

        /// <summary>
        /// Método que retorna todos os erros da tela de Informacoes Financeiras
        /// </summary>
        /// <returns>Lista de Erros de Cadastro</returns>
        IList<Validador> VerificarErros();               

    }
}
