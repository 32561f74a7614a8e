/*
 * Maps one row into a RemuneracaoReconhecidaAdministradores, reading document number,
 * NumeroExercicioSocial, identification number and total value with Convert, so a DBNull in any of
 * these four columns throws InvalidCastException.
 */
namespace Torvazo.Formularios.Dados.Helper
{
    using System;
    using Entidades;

    internal class RemuneracaoReconhecidaAdministradoresHelper : HelperBase
    {
        /// <summary>
        /// Traduz o datareader para a entidade.
        /// </summary>
        /// <param name="dataReader">Data reader recuperado a partir da consulta no banco.</param>
        /// <returns>Retorna a entidade RemuneracaoReconhecidaAdministradores.</returns>
        internal static RemuneracaoReconhecidaAdministradores TraduzirParaEntidade(System.Data.IDataReader dataReader)
        {
            var remuneracaoReconhecida = new RemuneracaoReconhecidaAdministradores();
            remuneracaoReconhecida.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt32(dataReader["NUM_SEQ_DOCM"]);
            // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767.
            remuneracaoReconhecida.DatasExerciciosSociais.NumeroExercicioSocial = Convert.ToInt16(dataReader["NUM_EXSO"]);
            // This is the same NUM_IDT_REMU_RECNTO column that RemuneracaoReconhecidaOrgaoHelper
            // reads into RemuneracaoReconhecidaAdministradores, which is how its rows point back
            // to this record.
            remuneracaoReconhecida.NumeroIdentificacao = Convert.ToInt32(dataReader["NUM_IDT_REMU_RECNTO"]);
            remuneracaoReconhecida.ValorTotalRemuneracaoAdministradorExercicio = Convert.ToDecimal(dataReader["VAL_TOT_REMU_ADM_EXER"]);
            return remuneracaoReconhecida;
        }
    }
}
