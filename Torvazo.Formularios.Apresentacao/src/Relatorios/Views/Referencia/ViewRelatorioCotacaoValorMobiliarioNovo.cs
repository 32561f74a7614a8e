/*
 * Extends CotacaoValoresMobiliarios with a register number, a scale description and three date
 * strings in dd/MM/yyyy form.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCotacaoValorMobiliarioNovo : CotacaoValoresMobiliarios
    {
        private int _numeroRegistro;

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

       
        /// <summary>
        /// Unlike the committee views, neither this property nor the other two date properties
        /// checks for DateTime.MinValue, so an unset date is formatted as it is instead of being
        /// blanked. The "/" follows the current culture's date separator.
        /// </summary>
        public string DataInicioExercicioFormatada
        {
            get { return Exercicio.DataInicioExercicioSocial.ToString("dd/MM/yyyy"); }
        }

      
        public string DataFinalExercicioFormatada
        {
            get { return Exercicio.DataFimExercicioSocial.ToString("dd/MM/yyyy"); }
        }

        public string DataFimTrimestreFormatada
        {
            get { return DataFimTrimestre.ToString("dd/MM/yyyy"); }
        }

        private string _descricaoEscalaAcao;

        public string DescricaoEscalaAcao
        {
            get { return _descricaoEscalaAcao; }
            set { _descricaoEscalaAcao = value; }
        }
    }
}
