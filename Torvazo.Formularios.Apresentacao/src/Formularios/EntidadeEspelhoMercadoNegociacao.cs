/*
 * Merges a security record and its trading-market record into one object that forms can display.
 * The constructor copies chosen fields from a ValorMobiliario. It then uses reflection to copy
 * every public property of the given MercadoNegociacao onto this instance, which fills the
 * inherited fields. The read-only string properties build display text from those inherited domain
 * fields, and they turn DateTime.MinValue into an empty string.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    class EntidadeEspelhoMercadoNegociacao:Torvazo.Formularios.Entidades.MercadoNegociacao
    {
        private Torvazo.Formularios.Entidades.DetalheDominio _codigoValorMobiliario = null;
        private Torvazo.Formularios.Entidades.DetalheDominio _codigoMercadoNegociacao = null;
        private Int32 _numeroSequencialValorMercado = 0;
        private String _nomeValorMobiliario = null;
        private DateTime _dataReferenciaDocumentoCadastrada = new DateTime();
        private Int16 _versaoDocumentoCadastrada = 0;

        public DateTime DataReferenciaDocumentoCadastrada
        {
          get { return _dataReferenciaDocumentoCadastrada; }
          set { _dataReferenciaDocumentoCadastrada = value; }
        }

        public Int16 VersaoDocumentoCadastrada
        {
          get { return _versaoDocumentoCadastrada; }
          set { _versaoDocumentoCadastrada = value; }
        }

        public Torvazo.Formularios.Entidades.DetalheDominio CodigoValorMobiliario
        {
            get { return _codigoValorMobiliario; }
            // Setting a non-null value also overwrites NomeValorMobiliario with its description.
            // Assigning null keeps the previous name.
            set { this._codigoValorMobiliario = value;
            if (_codigoValorMobiliario != null)
                _nomeValorMobiliario = _codigoValorMobiliario.DescricaoOpcaoDominio;
            }
        }


        public Torvazo.Formularios.Entidades.DetalheDominio CodigoMercadoNegociacao
        {
            get { return _codigoMercadoNegociacao; }
            set { this._codigoMercadoNegociacao = value; }
        }

        public Int32 NumeroSequencialValorMercado
        {
            get { return _numeroSequencialValorMercado; }
            set { this._numeroSequencialValorMercado = value; }
        }

        public string ComposicaoBDRUnit { get; set; }

        public string CodigoNegociacao { get; set; }

        public Torvazo.Formularios.Entidades.DetalheDominio ClasseAcao { get; set; }

        public string DescricaoClasseAcao { get; set; }

        /// <summary>
        /// Can be set independently, but a later non-null assignment to CodigoValorMobiliario
        /// replaces it.
        /// </summary>
        public string NomeValorMobiliario
        {
            get { return _nomeValorMobiliario; }
            set { this._nomeValorMobiliario = value; }
        }


        public string NomeMercadoNegociacao
        {
            // Reads through the domain object, so CodigoMercadoNegociacao must be set before this
            // is read. The same holds for EntidadeAdministradora and Segmento in the properties
            // below.
            get { return _codigoMercadoNegociacao.DescricaoOpcaoDominio; }
        }


        public string NomeEntidadeAdministradora
        {
            get { return base.EntidadeAdministradora.SiglaOpcaoDominio; }
        }

        public string DataInicioRelacionamento
        {
            // DateTime.MinValue counts as no date and gives "". Otherwise 5 March 2021 gives
            // "05/03/2021", with "/" replaced by the current culture's date separator.
            get { return base.DataInicioRelc == DateTime.MinValue ? string.Empty : base.DataInicioRelc.ToString("dd/MM/yyyy"); }
        }

        public string DataFimRelacionamento
        {
            get { return base.DataFimRelc == DateTime.MinValue ? string.Empty : base.DataFimRelc.ToString("dd/MM/yyyy"); }
        }

        public string NomeSegmentoMercado
        {
            get { return base.Segmento.DescricaoOpcaoDominio; }
        }

        public string DataInicioNegociacao
        {
            get { return base.DataInicioNeg == DateTime.MinValue ? string.Empty : base.DataInicioNeg.ToString("dd/MM/yyyy"); }
        }

        public string DataFimNegociacao
        {
            get { return base.DataFimNeg == DateTime.MinValue ? string.Empty : base.DataFimNeg.ToString("dd/MM/yyyy"); }
        }

        public EntidadeEspelhoMercadoNegociacao()
        {
        }

        public EntidadeEspelhoMercadoNegociacao(Torvazo.Formularios.Entidades.Documento documento, Torvazo.Formularios.Entidades.ValorMobiliario valorMobiliario, Torvazo.Formularios.Entidades.MercadoNegociacao mercadoNegociacao)
        {
            CodigoValorMobiliario = valorMobiliario.ValorMobiliarioNegociado;
            CodigoMercadoNegociacao = valorMobiliario.MercadoNegociacao;
            NumeroSequencialValorMercado = valorMobiliario.NumeroSequencialValorMercado;
            VersaoDocumentoCadastrada = valorMobiliario.VersaoDocumentoCadastrado;
            DataReferenciaDocumentoCadastrada = valorMobiliario.DataReferenciaDocumentoCadastrado;
            // Dereferences the value assigned just above, so
            // valorMobiliario.ValorMobiliarioNegociado must be non-null.
            NomeValorMobiliario = CodigoValorMobiliario.DescricaoOpcaoDominio;
            ClasseAcao = valorMobiliario.ClasseAcao;
            // valorMobiliario.ClasseAcao must be non-null here.
            DescricaoClasseAcao = valorMobiliario.ClasseAcao.DescricaoOpcaoDominio;
            CodigoNegociacao = valorMobiliario.CodigoNegociacao;
            ComposicaoBDRUnit = valorMobiliario.ComposicaoBDRUnit;
            // Runs last and uses the runtime type of mercadoNegociacao. Any property with the same
            // name as one assigned above would be overwritten by the copied value.
            foreach (System.Reflection.PropertyInfo prop in mercadoNegociacao.GetType().GetProperties())
                prop.SetValue(this, prop.GetValue(mercadoNegociacao, null), null); // copia os outros valores da Entidade Mercado Negociacao
        }
    }
}
