/*
 * Extends the CotacaoValoresMobiliarios entity with a record number, a scale description and three
 * getters that print inherited dates as dd/MM/yyyy each time they are read.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioCotacaoValorMobiliario : CotacaoValoresMobiliarios
    {
        private int _numeroRegistro;
        private string _descricaoEscalaAcao;

        public int NumeroRegistro {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public string DataInicioExercicioFormatada {
            // Reads through the inherited Exercicio member. Unlike the committee and shareholder
            // views, no DateTime.MinValue check is made, so a default date is printed as it is.
            get { return Exercicio.DataInicioExercicioSocial.ToString("dd/MM/yyyy"); }
        }

        public string DataFinalExercicioFormatada {
            get { return Exercicio.DataFimExercicioSocial.ToString("dd/MM/yyyy"); }
        }

        public string DataFimTrimestreFormatada {
            get { return DataFimTrimestre.ToString("dd/MM/yyyy"); }
        }

        public string DescricaoEscalaAcao {
            get { return _descricaoEscalaAcao; }
            set { _descricaoEscalaAcao = value; }
        }
    }
}
