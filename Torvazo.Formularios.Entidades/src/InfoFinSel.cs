/*
 * Two serializable types model selected financial data for a fiscal year and its per-share-class
 * dividend breakdown. InfoFinSel keeps amounts as decimal, rates as double, an approval date and a
 * list of InfoFinSelEspeClasAcao. Each child refers back to an InfoFinSel and carries species,
 * class and dividend codes with text, an amount and a payment date. Nothing here keeps the two
 * sides in step: adding a child to Classes does not set its InfoFinSel, and setting InfoFinSel
 * does not add the child to Classes.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Entidades
{
    [Serializable]
    public class InfoFinSel
    {
        #region atributos

        private ExercicioSocial _exercicioSocial;
        /// <summary>
        /// Money values use decimal for exact base-10 arithmetic, while the two ratios below use
        /// double.
        /// </summary>
        private decimal _lucroLiquido;
        private decimal _dividendoDistribuido;
        private decimal _lucroLiquidoRetido;
        /// <summary>
        /// Rates are double, so mixing them with the decimal amounts needs an explicit cast.
        /// </summary>
        private double _taxaRetorno;
        private double _percentualDividendoDistribuido;
        private DateTime _dataAprovacaoRetencao;
        private List<InfoFinSelEspeClasAcao> _classes;
        #endregion

        #region construtor sem parametros

        public InfoFinSel()
        {
            // The fiscal year starts as a fresh ExercicioSocial instance rather than null.
            _exercicioSocial = new ExercicioSocial();
            // new DateTime() equals DateTime.MinValue, so an unset approval date compares equal to
            // it.
            _dataAprovacaoRetencao = new DateTime();
            // Classes starts as an empty list, never null, on a default-built instance.
            _classes = new List<InfoFinSelEspeClasAcao>();
        }
        #endregion

        public ExercicioSocial ExercicioSocial
        {
            get { return this._exercicioSocial; }
            set { this._exercicioSocial = value; }
        }

        public decimal LucroLiquido
        {
            get { return this._lucroLiquido; }
            set { this._lucroLiquido = value; }
        }

        public decimal DividendoDistribuido
        {
            get { return this._dividendoDistribuido; }
            set { this._dividendoDistribuido = value; }
        }

        public decimal LucroLiquidoRetido
        {
            get { return this._lucroLiquidoRetido; }
            set { this._lucroLiquidoRetido = value; }
        }

        public double TaxaRetorno
        {
            get { return this._taxaRetorno; }
            set { this._taxaRetorno = value; }
        }

        public double PercentualDividendoDistribuido
        {
            get { return this._percentualDividendoDistribuido; }
            set { this._percentualDividendoDistribuido = value; }
        }

        public DateTime DataAprovacaoRetencao
        {
            get { return this._dataAprovacaoRetencao; }
            set { this._dataAprovacaoRetencao = value; }
        }

        public List<InfoFinSelEspeClasAcao> Classes
        {
            get { return this._classes; }
            set { this._classes = value; }
        }
    }

    /// <summary>
    /// One dividend line per share species and class, with each code paired to its text. Only the
    /// codes, id, parent, amount and date are set by a constructor.
    /// </summary>
    [Serializable]
    public class InfoFinSelEspeClasAcao
    {
        #region aributos
        private int _idInfoFinSelEspeClasAcao;
        private InfoFinSel _infoFinSel;
        private int _codigoEspecieAcao;
        private string _especieAcao;
        private int _codigoClassificacaoAcao;
        private string _classificacaoAcao;
        private int _codigoDividendoDistribuido;
        private string _dividendoDistribuido;
        private decimal _montante;
        private DateTime _dataPagamentoDividendo;
        /// <summary>
        /// Neither constructor sets this or the three text descriptions, so they stay null until
        /// assigned.
        /// </summary>
        private string _descricaoDataPgtoDividendo;
        #endregion

        public InfoFinSelEspeClasAcao()
        {
            // A default-built child gets a new parent whose Classes list is empty and does not
            // contain it. There is no construction loop, because InfoFinSel's constructor only
            // creates an empty list.
            this.InfoFinSel = new InfoFinSel();
            this.DataPagamentoDividendo = default(DateTime);
        }

        /// <summary>
        /// The Int16 codes widen to int fields. codigoClasseAcao fills CodigoClassificacaoAcao. The
        /// parent is stored as given, without being added to infoFinSel.Classes.
        /// </summary>
        public InfoFinSelEspeClasAcao(int idInfoFinSelEspeClasAcao, InfoFinSel infoFinSel, Int16 codigoEspecieAcao, Int16 codigoClasseAcao, Int16 codigoDividendoDistribuido, decimal montante, DateTime dataPagamentoDividendo)
        {
            this.IdInfoFinSelEspeClasAcao = idInfoFinSelEspeClasAcao;
            this.InfoFinSel = infoFinSel;
            this.CodigoEspecieAcao = codigoEspecieAcao;
            this.CodigoClassificacaoAcao = codigoClasseAcao;
            this.CodigoDividendoDistribuido = codigoDividendoDistribuido;
            this.Montante = montante;
            this.DataPagamentoDividendo = dataPagamentoDividendo;
        }

        #region getters/setters

        public int IdInfoFinSelEspeClasAcao
        {
            get { return this._idInfoFinSelEspeClasAcao; }
            set { this._idInfoFinSelEspeClasAcao = value; }
        }

        public InfoFinSel InfoFinSel
        {
            get { return this._infoFinSel; }
            set { this._infoFinSel = value; }
        }

        public int CodigoEspecieAcao
        {
            get { return this._codigoEspecieAcao; }
            set { this._codigoEspecieAcao = value; }
        }

        public string EspecieAcao
        {
            get { return this._especieAcao; }
            set { this._especieAcao = value; }
        }

        public int CodigoClassificacaoAcao
        {
            get { return this._codigoClassificacaoAcao; }
            set { this._codigoClassificacaoAcao = value; }
        }

        public string ClassificacaoAcao
        {
            get { return this._classificacaoAcao; }
            set { this._classificacaoAcao = value; }
        }

        public int CodigoDividendoDistribuido
        {
            get { return this._codigoDividendoDistribuido; }
            set { this._codigoDividendoDistribuido = value; }
        }

        public string DividendoDistribuido
        {
            get { return this._dividendoDistribuido; }
            set { this._dividendoDistribuido = value; }
        }

        public decimal Montante
        {
            get { return this._montante; }
            set { this._montante = value; }
        }

        public DateTime DataPagamentoDividendo
        {
            get { return this._dataPagamentoDividendo; }
            set { this._dataPagamentoDividendo = value; }
        }

        public string DescricaoDataPgtoDividendo
        {
            get { return _descricaoDataPgtoDividendo; }
            set { _descricaoDataPgtoDividendo = value; }
        }

        #endregion
    }
}
