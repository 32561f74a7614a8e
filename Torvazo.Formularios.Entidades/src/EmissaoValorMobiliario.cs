/*
 * A serializable holder for two ints, a name and a list of SerieEmissaoValorMobiliario objects.
 * Instances are kept in the EmissoesValorMobiliario list of ValorMobiliarioSecuritizadora. The
 * parameterless constructor supplies an empty series list, while the other constructor stores
 * whatever list it receives.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// TABELAS AUXILIARES – DEZ_03 – ENTIDADES SERIALIZABLE PARA PERSITIR EM XML
    /// </summary>
    [Serializable]
    public class EmissaoValorMobiliario
    {
        private int _valorMobiliario;
        private int _numeroIdentificacaoEmissao;
        private string _nomeEmissao;
        private List<SerieEmissaoValorMobiliario> _seriesEmissaoValorMobiliario;

        public EmissaoValorMobiliario()
        {
            // Starts at -1 rather than 0. A fresh instance can therefore be told apart from one
            // whose ValorMobiliario was set to 0.
            _valorMobiliario = -1;
            _numeroIdentificacaoEmissao = 0;
            _nomeEmissao = String.Empty;
            _seriesEmissaoValorMobiliario = new List<SerieEmissaoValorMobiliario>();
        }

        public EmissaoValorMobiliario(int valorMobiliario, int numeroIdentificacaoEmissao, string nomeEmissao,
                                      List<SerieEmissaoValorMobiliario> seriesEmissaoValorMobiliario)
        {
            _valorMobiliario = valorMobiliario;
            _numeroIdentificacaoEmissao = numeroIdentificacaoEmissao;
            _nomeEmissao = nomeEmissao;
            // Keeps the caller's list reference, not a copy, so items added through either
            // reference appear in both. A null argument leaves SeriesEmissaoValorMobiliario null.
            _seriesEmissaoValorMobiliario = seriesEmissaoValorMobiliario;
        }

        #region Propriedades
        public int ValorMobiliario
        {
            get { return _valorMobiliario; }
            set { _valorMobiliario = value; }
        }

        public int NumeroIdentificacaoEmissao
        {
            get { return _numeroIdentificacaoEmissao; }
            set { _numeroIdentificacaoEmissao = value; }
        }

        public string NomeEmissao
        {
            get { return _nomeEmissao; }
            set { _nomeEmissao = value; }
        }

        public List<SerieEmissaoValorMobiliario> SeriesEmissaoValorMobiliario
        {
            get { return _seriesEmissaoValorMobiliario; }
            set { _seriesEmissaoValorMobiliario = value; }
        }
        #endregion
    }
}
