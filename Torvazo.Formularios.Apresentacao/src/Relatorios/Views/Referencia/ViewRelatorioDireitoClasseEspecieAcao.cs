/*
 * Report row over a DireitoClasseEspecieAcao entity that adds a settable integer NumeroRegistro
 * and a percentage string formatted in the configured culture.
 */
using Torvazo.Formularios.Entidades;
using System.Globalization;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioDireitoClasseEspecieAcao : DireitoClasseEspecieAcao
    {
        private int _numeroRegistro;


        public int NumeroRegistro
        {
            set { _numeroRegistro = value; }
            get { return _numeroRegistro; }
        }


        public string PercentualTagLogFormatado
        {
            // The inherited PercentualTagAlong gets six fixed decimals in the culture named by
            // Idioma.IdiomaConfigurado, so 12.5 becomes 12,500000 where that culture's decimal
            // separator is a comma. GetCultureInfo throws if the configured name is not a known
            // culture.
            get { return PercentualTagAlong.ToString("0.000000", CultureInfo.GetCultureInfo(Entidades.Idioma.IdiomaConfigurado)); }
        }

    }
}
