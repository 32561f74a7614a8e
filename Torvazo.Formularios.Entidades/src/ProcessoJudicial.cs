/*
 * Models one judicial process record in full. It holds codes paired with description texts for
 * species, party type, process type and loss chance, along with free texts on court and instance,
 * parties, the amount at stake and the main facts. It also keeps the start date, the provisioned
 * amount and a TipoAcaoRealizada marker. All members are plain stored values, and the constructors
 * fill defaults or take everything at once. Codes here are long, unlike the int codes of
 * ProcedimentoJudicialAdministrativoRespectivo, so moving a code from this class to that one needs
 * an explicit narrowing cast.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Representa o procedimento judicial.
    /// </summary>
    [Serializable()]
    public class ProcessoJudicial
    {   
        #region Atributos Privados

        private Documento _documento;
        private int _numeroIdentificacaoProcedimentoJudicial;
        private long _codigoEspecieProcesso;
        private String _descricaoEspecieProcesso;
        private long _codigoTipoParteProcessoJudicial;
        private String _descricaoTipoParteProcessoJudicial;
        private long _codigoTipoProcesso;
        private string _descricaoTipoProcesso;
        private String _textoIdentificacaoJuizoInstancia;
        private DateTime _dataInstauracaoProcesso;
        private String _textoParteProcesso;
        /// <summary>
        /// The amount at stake is kept as text, so unlike _valorProvisionado it is never parsed or
        /// summed here and is stored verbatim.
        /// </summary>
        private String _valorBemDireitoEnvolvido;
        private String _descricaoPrincipalFato;
        private long _codigoChancePerda;
        /// <summary>
        /// This is the only string neither constructor sets, so it stays null until
        /// DescricaoChancePerda is assigned, while the other texts default to String.Empty in the
        /// parameterless constructor.
        /// </summary>
        private String _descricaoChancePerda;
        private String _descricaoAnaliseImpactoPerda;
        private decimal _valorProvisionado;
        /// <summary>
        /// Holds which TipoAcaoRealizada value applies to the record; no setter here changes it
        /// when other values change, so callers must update it themselves.
        /// </summary>
        private TipoAcaoRealizada _tipoAcaoRealizada;

        #endregion        

        #region Construtores
        /// <summary>
        /// Sets codes and the provisioned amount to 0, texts to String.Empty, Documento to a new
        /// instance and the marker to SemAlteracao.
        /// </summary>
        public ProcessoJudicial()
        {
            _documento = new Documento();
            _numeroIdentificacaoProcedimentoJudicial = 0;
            _codigoEspecieProcesso = 0;
            _descricaoEspecieProcesso = String.Empty;
            _codigoTipoParteProcessoJudicial = 0;
            _descricaoTipoParteProcessoJudicial = String.Empty;
            _codigoTipoProcesso = 0;
            _descricaoTipoProcesso = String.Empty;
            _textoIdentificacaoJuizoInstancia = String.Empty;
            // new DateTime() equals DateTime.MinValue and stands for an unset start date, since
            // the field cannot be null.
            _dataInstauracaoProcesso = new DateTime();
            _textoParteProcesso = String.Empty;
            _valorBemDireitoEnvolvido = String.Empty;
            _descricaoPrincipalFato = String.Empty;
            _codigoChancePerda = 0;
            _descricaoAnaliseImpactoPerda = String.Empty;
            _valorProvisionado = 0;
            _tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }

        /// <summary>
        /// Takes every value except the loss-chance description, which therefore stays null until
        /// its property is set; string arguments are stored as given, so null stays null.
        /// </summary>
        public ProcessoJudicial(Documento documento, int numeroIdentificacaoProcedimentoJudicial, long codigoEspecieProcesso, string descricaoEspecieProcesso, 
                                long codigoTipoParteProcessoJudicial, string descricaoTipoParteProcessoJudicial, long codigoTipoProcesso, string descricaoTipoProcesso,
                                string textoIdentificacaoJuizoInstancia, DateTime dataInstauracaoProcesso, string textoParteProcesso, string valorBemDireitoEnvolvido,
                                string descricaoPrincipalFato, long codigoChancePerda, string descricaoAnaliseImpactoPerda, decimal valorProvisionado, 
                                TipoAcaoRealizada tipoAcaoRealizada)
        {
            _documento = documento;
            _numeroIdentificacaoProcedimentoJudicial = numeroIdentificacaoProcedimentoJudicial;
            _codigoEspecieProcesso = codigoEspecieProcesso;
            _descricaoEspecieProcesso = descricaoEspecieProcesso;
            _codigoTipoParteProcessoJudicial = codigoTipoParteProcessoJudicial;
            _descricaoTipoParteProcessoJudicial = descricaoTipoParteProcessoJudicial;
            _codigoTipoProcesso = codigoTipoProcesso;
            _descricaoTipoProcesso = descricaoTipoProcesso;
            _textoIdentificacaoJuizoInstancia = textoIdentificacaoJuizoInstancia;
            _dataInstauracaoProcesso = dataInstauracaoProcesso;
            _textoParteProcesso = textoParteProcesso;
            _valorBemDireitoEnvolvido = valorBemDireitoEnvolvido;
            _descricaoPrincipalFato = descricaoPrincipalFato;
            _codigoChancePerda = codigoChancePerda;
            _descricaoAnaliseImpactoPerda = descricaoAnaliseImpactoPerda;
            _valorProvisionado = valorProvisionado;
            _tipoAcaoRealizada = tipoAcaoRealizada;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// XmlSerializer skips this property and rebuilds the object through the parameterless
        /// constructor, so Documento comes back as a fresh empty instance after an XML round trip.
        /// </summary>
        [XmlIgnore()]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
    	
        public int NumeroIdentificacaoProcedimentoJudicial
        {
            get { return _numeroIdentificacaoProcedimentoJudicial; }
            set { _numeroIdentificacaoProcedimentoJudicial = value; }
        }
    	
        public long CodigoEspecieProcesso
        {
            get { return _codigoEspecieProcesso; }
            set { _codigoEspecieProcesso = value; }

        }


        public String DescricaoEspecieProcesso
        {
            get { return _descricaoEspecieProcesso; }
            set { _descricaoEspecieProcesso = value; }

        }
    	
        public long CodigoTipoParteProcessoJudicial
        {
            get { return _codigoTipoParteProcessoJudicial; }
            set { _codigoTipoParteProcessoJudicial = value; }

        }


        public String DescricaoTipoParteProcessoJudicial
        {
            get { return _descricaoTipoParteProcessoJudicial; }
            set { _descricaoTipoParteProcessoJudicial = value; }

        }
        public long CodigoTipoProcesso
        {
            get { return _codigoTipoProcesso; }
            set { _codigoTipoProcesso = value; }        
    		
    	}

        public string DescricaoTipoProcesso
        {
            get { return _descricaoTipoProcesso; }
            set { _descricaoTipoProcesso = value; }        
        }
    	
        public string TextoIdentificacaoJuizoInstancia
        {
            get { return _textoIdentificacaoJuizoInstancia; }
            set { _textoIdentificacaoJuizoInstancia = value; }

        }
    	
        public DateTime DataInstauracaoProcesso
        {
            get { return _dataInstauracaoProcesso; }
            set { _dataInstauracaoProcesso = value; }

        }
    	
        public String TextoParteProcesso
        {
            get { return _textoParteProcesso; }
            set { _textoParteProcesso = value; }

        }
    	
        public String ValorBemDireitoEnvolvido
        {
            get { return _valorBemDireitoEnvolvido; }
            set { _valorBemDireitoEnvolvido = value; }

        }
    	
        public String DescricaoPrincipalFato
        {
            get { return _descricaoPrincipalFato; }
            set { _descricaoPrincipalFato = value; }

        }
    	
        /// <summary>
        /// The loss-chance code and its description are independent fields; setting one never fills
        /// or clears the other.
        /// </summary>
        public long CodigoChancePerda
        {
            get { return _codigoChancePerda; }
            set { _codigoChancePerda = value; }

        }

        public String DescricaoChancePerda
        {
            get { return _descricaoChancePerda; }
            set { _descricaoChancePerda = value; }

        }

        public String DescricaoAnaliseImpactoPerda
        {
            get { return _descricaoAnaliseImpactoPerda; }
            set { _descricaoAnaliseImpactoPerda = value; }

        }

        /// <summary>
        /// Decimal amount with default 0; no sign or limit is checked, and it is not tied to
        /// ValorBemDireitoEnvolvido.
        /// </summary>
        public decimal ValorProvisionado
        {
            get { return _valorProvisionado; }
            set { _valorProvisionado = value; }

        }
        public TipoAcaoRealizada TipoAcaoRealizada {
            get { return _tipoAcaoRealizada; }
            set { _tipoAcaoRealizada = value; }
        }

        #endregion
    }
}
