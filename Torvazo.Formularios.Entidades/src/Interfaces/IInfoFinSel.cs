/*
 * Declares financial figures for one ExercicioSocial, plus a retention approval date. Money
 * amounts are decimal, while the percentage and the rate are double.
 */
using System;

namespace Torvazo.Formularios.Entidades.Interfaces
{
    public interface IInfoFinSel
    {
        DateTime DataAprovacaoRetencao { get; set; }
        decimal DividendoDistribuido { get; set; }
        ExercicioSocial ExercicioSocial { get; set; }
        decimal LucroLiquido { get; set; }
        decimal LucroLiquidoRetido { get; set; }
        double PercentualDividendoDistribuido { get; set; }
        double TaxaRetorno { get; set; }
    }
}
