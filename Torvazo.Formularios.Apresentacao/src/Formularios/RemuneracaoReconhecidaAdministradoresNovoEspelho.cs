/*
 * Wraps a RemuneracaoReconhecidaAdministradores record for display: the converting constructor
 * copies its readable and writable properties into the new instance by reflection, and two
 * read-only properties render the exercise end date and the total remuneration as text in the
 * culture named by Idioma.IdiomaConfigurado.
 */
using System;

using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Espelho de Remuneração Reconhecida de Administradores
    /// </summary>
    internal class RemuneracaoReconhecidaAdministradoresNovoEspelho : Entidades.RemuneracaoReconhecidaAdministradores
    {
        /// <summary>
        /// Construtor Liberação.
        /// </summary>
        public RemuneracaoReconhecidaAdministradoresNovoEspelho()
        {

        }

        /// <summary>
        /// Construtor Restrito. Converte um objeto RemuneracaoReconhecidaAdministradores em RemuneracaoReconhecidaAdministradoresNovoEspelho.
        /// </summary>
        /// <param name="remuneracaoReconhecidaAdministradores"></param>
        public RemuneracaoReconhecidaAdministradoresNovoEspelho(Torvazo.Formularios.Entidades.RemuneracaoReconhecidaAdministradores remuneracaoReconhecidaAdministradores)
        {
            // Properties are listed from the runtime type of the argument, so a null argument
            // throws here; a property lacking either a getter or a setter is skipped.
            foreach (System.Reflection.PropertyInfo property in remuneracaoReconhecidaAdministradores.GetType().GetProperties())
            {
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(this, property.GetValue(remuneracaoReconhecidaAdministradores, null), null);
                }
            }
        }


        public string DataExercicioFormatada
        {
            get
            {
                string valor;

                // A missing DatasExerciciosSociais or a DateTime.MinValue end date yields an empty
                // string; otherwise day, month and four-digit year are joined by the culture's
                // date separator.
                if (base.DatasExerciciosSociais != null && !base.DatasExerciciosSociais.DtFimExercicio.Equals(DateTime.MinValue))
                    valor = base.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
                else
                    valor = string.Empty;

                return valor;
            }
        }

        public string ValorTotalRemuneracaoAdministradorExercicioFormatado
        {
            get
            {
                // Two decimals are always printed, so zero shows as 0.00 and 1234567.5 as
                // 1,234,567.50 under comma grouping and point decimals.
                return base.ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }
    }
}
