/*
 * Extends the MercadoNegociacao entity with display values for one trading market row of a
 * security. These are code, name, market, administering entity, segment, two date ranges, BDR or
 * unit composition, trading code and share class description. All the dates here are strings, so
 * formatting happens before assignment and nothing checks a start date against its end date. The
 * strings are null and the code is 0 until set.
 */
using TorvazoFormEnt = Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Relatorios.Views
{
    /// <summary>
    /// Trading market row for a security, built on the entity type reached through the
    /// TorvazoFormEnt alias.
    /// </summary>
    public class ViewRelatorioValoresMobiliariosMercadoNegociacao : TorvazoFormEnt.MercadoNegociacao
    {

        #region Campos

        private int _codigoValorMobiliario;
        private string _nomeValorMobiliario;
        private string _mercadoNegociacao;
        private string _NomeEntidadeAdministradora;    
        /// <summary>
        /// Backs SeguimentoNegociacao, despite the field's name.
        /// </summary>
        private string _seguimentoSocial;
   
        /// <summary>
        /// Start and end of the relationship period, held as text.
        /// </summary>
        private string _dataIniRelcTexto;   
        private string _dataFimRelcTexto;    

        /// <summary>
        /// Start and end of the trading period. This is a second range, separate from the
        /// relationship period, and each pair uses the Ini and Fim suffixes.
        /// </summary>
        private string _dataIniNegTexto;   
        private string _dataFimNegTexto;

        #endregion
      
        #region Propriedades

        public string NomeValorMobiliario
        {
            get { return _nomeValorMobiliario; }
            set { _nomeValorMobiliario = value; }
        }
        
        public int CodigoValorMobiliario
        {
            get { return _codigoValorMobiliario; }
            set { _codigoValorMobiliario = value; }
        }

        /// <summary>
        /// Inside this class, the simple name MercadoNegociacao means this string property. Reach
        /// the entity type through the TorvazoFormEnt alias.
        /// </summary>
        public string MercadoNegociacao
        {
            get { return _mercadoNegociacao; }
            set { _mercadoNegociacao = value; }
        }
        
        /// <summary>
        /// Backed by _NomeEntidadeAdministradora, the only field here whose name has a capital
        /// letter after the underscore.
        /// </summary>
        public string NomeEntidadeAdministradora
        {
           get { return _NomeEntidadeAdministradora; }
            set { _NomeEntidadeAdministradora = value; }
        }
        
        public string SeguimentoNegociacao
        {
            get { return _seguimentoSocial; }
            set { _seguimentoSocial = value; }
        }
      
        public string DataInicioRelcTexto
        {
            get { return _dataIniRelcTexto; }
            set { _dataIniRelcTexto = value; }
        }
        
        public string DataFimRelcTexto
        {
            get { return _dataFimRelcTexto; }
            set { _dataFimRelcTexto = value; }
        }
        
        public string DataInicioNegTexto
        {
            get { return _dataIniNegTexto; }
            set { _dataIniNegTexto = value; }
        }
        
        public string DataFimNegTexto
        {
            get { return _dataFimNegTexto; }
            set { _dataFimNegTexto = value; }
        }

        /// <summary>
        /// Auto-implemented, unlike the properties above. It has no field to initialize and reads
        /// null until set.
        /// </summary>
        public string ComposicaoBDRUnit { get; set; }

        public string CodigoNegociacao { get; set; }

        public string DescricaoClasseAcao { get; set; }

        #endregion

    }
}
