using System;
using System.Globalization;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Classe responsável por adaptar os impressos em tela para serem impressos em relatórios (formato) 
    /// </summary>
    internal class RemuneracaoReconhecidaAdministradoresEspelho : RemuneracaoReconhecidaAdministradores
    {
        /// <summary>
        /// Construtor básico.
        /// </summary>
        public RemuneracaoReconhecidaAdministradoresEspelho()
        {
        }

        /// <summary>
        /// Construtor cópia do objeto.
        /// </summary>
        /// <param name="remuneracaoReconhecidaAdministradores">Objeto original</param>
        public RemuneracaoReconhecidaAdministradoresEspelho(RemuneracaoReconhecidaAdministradores remuneracaoReconhecidaAdministradores)
        {
            // Copies every public property that has both a getter and a setter, looked up on the
            // runtime type of the source, so this copy carries the same field values as the filled
            // form.
            foreach (var propriedade in remuneracaoReconhecidaAdministradores.GetType().GetProperties())
            {
                if (propriedade.CanRead && propriedade.CanWrite)
                {
                    propriedade.SetValue(this, propriedade.GetValue(remuneracaoReconhecidaAdministradores, null), null);
                }
            }
        }

        /// <summary>
        /// Armazena a data de exercício formatada de acordo com o cabecalho da ata (campo DatasExerciciosSociais).
        /// </summary>
        public string DataExercicioFormatada
        {
            get
            {
                // A date equal to DateTime.MinValue is treated as not filled in, so the report
                // shows an empty string rather than "01/01/0001".
                return DatasExerciciosSociais != null &&
                       !DatasExerciciosSociais.DtFimExercicio.Equals(DateTime.MinValue)
                    ? DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado))
                    : string.Empty;
            }
        }

        /// <summary>
        /// Retorna o valor total de remuneração do administrador exercício formatado.
        /// </summary>
        public string ValorTotalRemuneracaoAdministradorExercicioFormatado
        {
            // Group separator and decimal mark come from the configured language. For example,
            // 1234567.5 prints as "1,234,567.50" under en-US and as "1.234.567,50" under pt-BR,
            // and zero prints as "0.00".
            get { return ValorTotalRemuneracaoAdministradorExercicio.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }
    }
}
