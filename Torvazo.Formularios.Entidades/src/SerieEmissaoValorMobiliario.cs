/*
 * A serializable series entry holding an int named EmissaoValorMobiliario, its own identifier, a
 * name and a CaracteristicasValorMobiliario object. Instances are kept in the
 * SeriesEmissaoValorMobiliario list of EmissaoValorMobiliario. The parameterless constructor
 * creates a new CaracteristicasValorMobiliario, so that property is not null on a fresh instance.
 */
using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// TABELAS AUXILIARES – DEZ_03 – ENTIDADES SERIALIZABLE PARA PERSITIR EM XML
    /// </summary>
    [Serializable]
    public class SerieEmissaoValorMobiliario
    {
        private int _emissaoValorMobiliario;
        private int _numeroIdentificacaoSerie;
        private string _nomeSerie;
        private CaracteristicasValorMobiliario _caracteristicasValorMobiliario;

        public SerieEmissaoValorMobiliario()
        {
            // Starts at -1, like ValorMobiliario in EmissaoValorMobiliario, while the series
            // identifier starts at 0.
            _emissaoValorMobiliario = -1;
            _numeroIdentificacaoSerie = 0;
            _nomeSerie = String.Empty;
            _caracteristicasValorMobiliario = new CaracteristicasValorMobiliario();
        }

        public SerieEmissaoValorMobiliario(int emissaoValorMobiliario, int numeroIdentificacaoSerie, string nomeSerie,
                                           CaracteristicasValorMobiliario caracteristicasValorMobiliario)
        {
            _emissaoValorMobiliario = emissaoValorMobiliario;
            _numeroIdentificacaoSerie = numeroIdentificacaoSerie;
            _nomeSerie = nomeSerie;
            // The given reference is stored as is. Passing null leaves
            // CaracteristicasValorMobiliario null, unlike the parameterless constructor.
            _caracteristicasValorMobiliario = caracteristicasValorMobiliario;
        }

        #region Propriedades
        public int EmissaoValorMobiliario
        {
            get { return _emissaoValorMobiliario; }
            set { _emissaoValorMobiliario = value; }
        }

        public int NumeroIdentificacaoSerie
        {
            get { return _numeroIdentificacaoSerie; }
            set { _numeroIdentificacaoSerie = value; }
        }

        public string NomeSerie
        {
            get { return _nomeSerie; }
            set { _nomeSerie = value; }
        }
        public CaracteristicasValorMobiliario CaracteristicasValorMobiliario
        {
            get { return _caracteristicasValorMobiliario; }
            set { _caracteristicasValorMobiliario = value; }
        }
        #endregion
    }
}
