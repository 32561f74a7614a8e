/*
 * Extends the entity MovimentacaoValoresMobiliariosMantidosTesouraria2016 with settable report
 * values and two read-only date strings taken from the inherited ExercicioSocial. The settable
 * ones are plain field pass-throughs, while the dates are computed on every read, so they follow
 * the current ExercicioSocial.
 */
using System;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioMovimentacaoValoresMobiliariosMantidosTesouraria2016 : MovimentacaoValoresMobiliariosMantidosTesouraria2016
    {

        private int _numeroRegistro;
        private String _dataInicialExSo;
        private String _dataFinalExSo;
        private String _valorMobiliario;
        private String _especieAcao;
        private String _classeAcao;
        private String _fatorCotacao;

        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }

        public String ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }
        public String EspecieAcao
        {
            get { return _especieAcao; }
            set { _especieAcao = value; }
        }

        public String ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        /// <summary>
        /// Reads through ExercicioSocial with no check of its own and formats with the current
        /// culture's date separator in place of each slash; a date of 5 March 2016 under a
        /// slash-separated culture reads 05/03/2016.
        /// </summary>
        public String DataInicioExercicioSocialFormatado
        {
            get
            {
                return this.ExercicioSocial.DataInicioExercicioSocial.ToString("dd/MM/yyyy");
            }
        }

        public String DataFimExercicioSocialFormatado
        {
            get
            {
                return this.ExercicioSocial.DataFimExercicioSocial.ToString("dd/MM/yyyy");
            }
        }

        public string FatorCotacao
        {
            get
            {
                return _fatorCotacao;
            }
            set
            {
                _fatorCotacao = value;
            }
        }
    }
}
