/*
 * Maps one row into a RemuneracaoReconhecidaOrgao. The row supplies a key that ties it to a
 * RemuneracaoReconhecidaAdministradores record, the CodigoOrgaoAdministrador code, a member count
 * and a total. It also supplies the fixed, variable, post-employment, cessation and share-based
 * amounts, with their free-text descriptions. Every numeric column goes through Convert.ToInt32,
 * ToInt16 or ToDecimal, which throw InvalidCastException on DBNull, so the query must return a
 * value for each of them. Only the three text columns tolerate nulls.
 */
using System;
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class RemuneracaoReconhecidaOrgaoHelper : HelperBase
    {
        /// <summary>
        /// Traduz o datareader para a entidade.
        /// </summary>
        /// <param name="dataReader">Data reader recuperado a partir da consulta no banco.</param>
        /// <returns>Retorna a entidade RemuneracaoReconhecidaOrgao.</returns>
        internal static RemuneracaoReconhecidaOrgao TraduzirParaEntidade(IDataReader dataReader)
        {
            var remuneracaoReconhecidaOrgao = new RemuneracaoReconhecidaOrgao();
            // The parent is kept only as its int identifier, the value
            // RemuneracaoReconhecidaAdministradoresHelper stores as NumeroIdentificacao, not as an
            // object reference.
            remuneracaoReconhecidaOrgao.RemuneracaoReconhecidaAdministradores = Convert.ToInt32(dataReader["NUM_IDT_REMU_RECNTO"]);
            // Int16 conversion throws OverflowException for codes outside -32768 to 32767.
            remuneracaoReconhecidaOrgao.CodigoOrgaoAdministrador = Convert.ToInt16(dataReader["COD_ORGO_ADMI"]);
            // The member count is a decimal, so a fractional value such as 2.5 is kept as read
            // rather than rounded.
            remuneracaoReconhecidaOrgao.QuantidadeMembros = Convert.ToDecimal(dataReader["QTE_MEMB_ORGO"]);
            remuneracaoReconhecidaOrgao.ValorTotalRemuneracao = Convert.ToDecimal(dataReader["VAL_TOT_REMU_ORGO"]);
            // The fixed and variable amounts are stored part by part; nothing here adds them up or
            // checks them against ValorTotalRemuneracao.
            remuneracaoReconhecidaOrgao.ValorFixoSalario = Convert.ToDecimal(dataReader["VAL_REMU_FIX_SAL"]);
            remuneracaoReconhecidaOrgao.ValorFixoBeneficios = Convert.ToDecimal(dataReader["VAL_REMU_FIX_BNFC"]);
            remuneracaoReconhecidaOrgao.ValorFixoParticipacoesComites = Convert.ToDecimal(dataReader["VAL_REMU_FIX_PART_CMTE"]);
            remuneracaoReconhecidaOrgao.ValorFixoOutros = Convert.ToDecimal(dataReader["VAL_REMU_FIX_OUTR"]);
            // Convert.ToString turns DBNull into an empty string, so this and the other two
            // description fields are never null after this method.
            remuneracaoReconhecidaOrgao.DescricaoOutrasRemuneracoesFixas = Convert.ToString(dataReader["DESC_REMU_FIX_OUTR"]);
            remuneracaoReconhecidaOrgao.ValorVariavelBonus = Convert.ToDecimal(dataReader["VAL_REMU_VARI_BONI"]);
            remuneracaoReconhecidaOrgao.ValorVariavelParticipacaoResultados = Convert.ToDecimal(dataReader["VAL_REMU_VARI_PART_RESU"]);
            remuneracaoReconhecidaOrgao.ValorVariavelParticipacoesReunioes = Convert.ToDecimal(dataReader["VAL_REMU_VARI_PART_REUN"]);
            remuneracaoReconhecidaOrgao.ValorVariavelComissoes = Convert.ToDecimal(dataReader["VAL_REMU_VARI_COMI"]);
            remuneracaoReconhecidaOrgao.ValorVariavelOutros = Convert.ToDecimal(dataReader["VAL_REMU_VARI_OUTR"]);
            remuneracaoReconhecidaOrgao.DescricaoOutrasRemuneracoesVariaveis = Convert.ToString(dataReader["DESC_REMU_VARI_OUTR"]);
            remuneracaoReconhecidaOrgao.ValorBeneficiosPosEmprego = Convert.ToDecimal(dataReader["VAL_BNFC_POS_EPGO"]);
            remuneracaoReconhecidaOrgao.ValorBeneficiosCessacaoCargo = Convert.ToDecimal(dataReader["VAL_BNFC_CESSA_CARG"]);
            remuneracaoReconhecidaOrgao.ValorBeneficiosBaseadaAcoes = Convert.ToDecimal(dataReader["VAL_REMU_BASD_ACAO"]);
            remuneracaoReconhecidaOrgao.Observacao = Convert.ToString(dataReader["DESC_REMU_RECNTO_ORGO"]);
            return remuneracaoReconhecidaOrgao;
        }
    }
}
