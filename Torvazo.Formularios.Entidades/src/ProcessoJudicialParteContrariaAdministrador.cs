/*
 * Carries the data of one judicial process record tied to an opposing party. Kind, party, opposing
 * party, type of process and loss chance are each kept as a numeric code beside its own
 * description text. Court identification, filing date, facts, impact analysis and provisioned
 * amount sit alongside them. A TipoAcaoRealizada value records the action for the entry and starts
 * at SemAlteracao. The Documento link is excluded from XML serialization, and every property is a
 * plain pass-through to its field with no validation.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class ProcessoJudicialParteContrariaAdministrador
    {
        /// <summary>
        /// Owning document of the entry; it is not written to XML because of the XmlIgnore on its
        /// property.
        /// </summary>
        private Documento _documento;
        private Int32 _numeroIdentificacaoProcessoParteContraria;
        private Int64 _codigoEspecieProcesso;
        private String _descricaoEspecieProcesso;
        private Int64 _codigoParteProcessoJudicial;
        private String _descricaoParteProcessoJudicial;
        private Int64 _codigoParteContrariaProcessoJudicial;
        private String _descricaoParteContrariaProcessoJudicial;
        private Int64 _codigoTipoProcesso;
        private String _descricaoTipoProcesso;
        private String _textoIdentificacaoJuizoInstancia;
        /// <summary>
        /// Holds DateTime.MinValue, the value of new DateTime(), until a caller supplies a filing
        /// date.
        /// </summary>
        private DateTime _dataInstauracaoProcessoParteContraria;
        private String _textoParteProcesso;
        /// <summary>
        /// Kept as free text rather than a number, so no parsing or formatting is applied to it,
        /// unlike ValorProvisionado, which is a Decimal.
        /// </summary>
        private String _valorBemDireitoEnvolvido;
        private String _descricaoPrincipalFato;
        private Int64 _codigoChancePerda;
        /// <summary>
        /// No constructor parameter feeds this field; it is set only through DescricaoChancePerda
        /// and is null until then.
        /// </summary>
        private String _descricaoChancePerda;
        private String _descricaoAnaliseImpactoPerda;
        private Decimal _valorProvisionado;
        /// <summary>
        /// Defaults to SemAlteracao in the parameterless constructor; the full constructor takes it
        /// as its last argument.
        /// </summary>
        private TipoAcaoRealizada _tipoAcaoRealizada;

        // Construtores
        #region Construtores
        public ProcessoJudicialParteContrariaAdministrador()
        {
            // Gives the Documento and most strings a non-null start and every code 0, so reads on
            // a new entry return empty values rather than null.
            this._documento = new Documento();
            this._numeroIdentificacaoProcessoParteContraria = 0;
            this._codigoEspecieProcesso = 0;
            this._descricaoEspecieProcesso = String.Empty;
            this._codigoParteProcessoJudicial = 0;
            this._descricaoParteProcessoJudicial = String.Empty;
            this._codigoParteContrariaProcessoJudicial = 0;
            this._descricaoParteContrariaProcessoJudicial = String.Empty;
            this._codigoTipoProcesso = 0;
            this._descricaoTipoProcesso = String.Empty;
            this._textoIdentificacaoJuizoInstancia = String.Empty;
            this._dataInstauracaoProcessoParteContraria = new DateTime();
            this._textoParteProcesso = String.Empty;
            this._valorBemDireitoEnvolvido = String.Empty;
            this._descricaoPrincipalFato = String.Empty;
            this._codigoChancePerda = 0;
            this._descricaoAnaliseImpactoPerda = String.Empty;
            this._valorProvisionado = 0;
            this._tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }

        /// <summary>
        /// Stores each argument as given, with no validation and no replacement of null; the
        /// argument order follows the field order, and there is no argument for the loss-chance
        /// description.
        /// </summary>
        public ProcessoJudicialParteContrariaAdministrador(Documento documento, Int32 numeroIdentificacaoProcessoParteContraria, Int64 codigoEspecieProcesso, String descricaoEspecieProcesso, Int64 codigoParteProcessoJudicial, String descricaoParteProcessoJudicial, Int64 codigoParteContrariaProcessoJudicial, String descricaoParteContrariaProcessoJudicial, Int64 codigoTipoProcesso, String descricaoTipoProcesso, String textoIdentificacaoJuizoInstancia, DateTime dataInstauracaoProcessoParteContraria, String textoParteProcesso, String valorBemDireitoEnvolvido, String descricaoPrincipalFato, Int64 codigoChancePerda, String descricaoAnaliseImpactoPerda, Decimal valorProvisionado, TipoAcaoRealizada tipoAcaoRealizada)
        {
            this._documento = documento;
            this._numeroIdentificacaoProcessoParteContraria = numeroIdentificacaoProcessoParteContraria;
            this._codigoEspecieProcesso = codigoEspecieProcesso;
            this._descricaoEspecieProcesso = descricaoEspecieProcesso;
            this._codigoParteProcessoJudicial = codigoParteProcessoJudicial;
            this._descricaoParteProcessoJudicial = descricaoParteProcessoJudicial;
            this._codigoParteContrariaProcessoJudicial = codigoParteContrariaProcessoJudicial;
            this._descricaoParteContrariaProcessoJudicial = descricaoParteContrariaProcessoJudicial;
            this._codigoTipoProcesso = codigoTipoProcesso;
            this._descricaoTipoProcesso = descricaoTipoProcesso;
            this._textoIdentificacaoJuizoInstancia = textoIdentificacaoJuizoInstancia;
            this._dataInstauracaoProcessoParteContraria = dataInstauracaoProcessoParteContraria;
            this._textoParteProcesso = textoParteProcesso;
            this._valorBemDireitoEnvolvido = valorBemDireitoEnvolvido;
            this._descricaoPrincipalFato = descricaoPrincipalFato;
            this._codigoChancePerda = codigoChancePerda;
            this._descricaoAnaliseImpactoPerda = descricaoAnaliseImpactoPerda;
            this._valorProvisionado = valorProvisionado;
            this._tipoAcaoRealizada = tipoAcaoRealizada;
        }
        #endregion

        // Propriedades
        #region Propriedades

        [XmlIgnore]
        public Documento Documento
        {
            // XmlIgnore on this property keeps the document out of XML output; after XmlSerializer
            // deserialization the value is the new Documento made by the parameterless
            // constructor.
            get { return this._documento; }
            set { this._documento = value; }
        }

        public Int32 NumeroIdentificacaoProcessoParteContraria
        {
            // This is an Int32 while the other codes are Int64, so values outside the Int32 range
            // cannot be stored here.
            get { return this._numeroIdentificacaoProcessoParteContraria; }
            set { this._numeroIdentificacaoProcessoParteContraria = value; }
        }

        public Int64 CodigoEspecieProcesso
        {
            // Each code has a matching description property; the two are set independently, so
            // nothing here keeps a code and its text in step.
            get { return this._codigoEspecieProcesso; }
            set { this._codigoEspecieProcesso = value; }
        }

        public String DescricaoEspecieProcesso
        {
            get { return this._descricaoEspecieProcesso; }
            set { this._descricaoEspecieProcesso = value; }
        }

        public Int64 CodigoParteProcessoJudicial
        {
            get { return this._codigoParteProcessoJudicial; }
            set { this._codigoParteProcessoJudicial = value; }
        }

        public String DescricaoParteProcessoJudicial
        {
            get { return this._descricaoParteProcessoJudicial; }
            set { this._descricaoParteProcessoJudicial = value; }
        }

        public Int64 CodigoParteContrariaProcessoJudicial
        {
            get { return this._codigoParteContrariaProcessoJudicial; }
            set { this._codigoParteContrariaProcessoJudicial = value; }
        }

        public String DescricaoParteContrariaProcessoJudicial
        {
            get { return this._descricaoParteContrariaProcessoJudicial; }
            set { this._descricaoParteContrariaProcessoJudicial = value; }
        }

        public Int64 CodigoTipoProcesso
        {
            get { return this._codigoTipoProcesso; }
            set { this._codigoTipoProcesso = value; }
        }

        public String DescricaoTipoProcesso
        {
            get { return this._descricaoTipoProcesso; }
            set { this._descricaoTipoProcesso = value; }
        }

        public String TextoIdentificacaoJuizoInstancia
        {
            get { return this._textoIdentificacaoJuizoInstancia; }
            set { this._textoIdentificacaoJuizoInstancia = value; }
        }

        public DateTime DataInstauracaoProcessoParteContraria
        {
            // DateTime.MinValue here comes from the parameterless constructor unless a caller set
            // a date.
            get { return this._dataInstauracaoProcessoParteContraria; }
            set { this._dataInstauracaoProcessoParteContraria = value; }
        }

        public String TextoParteProcesso
        {
            get { return this._textoParteProcesso; }
            set { this._textoParteProcesso = value; }
        }

        public String ValorBemDireitoEnvolvido
        {
            get { return this._valorBemDireitoEnvolvido; }
            set { this._valorBemDireitoEnvolvido = value; }
        }

        public String DescricaoPrincipalFato
        {
            get { return this._descricaoPrincipalFato; }
            set { this._descricaoPrincipalFato = value; }
        }

        public Int64 CodigoChancePerda
        {
            // Code paired with DescricaoChancePerda, which is the one description not taken by
            // either constructor.
            get { return this._codigoChancePerda; }
            set { this._codigoChancePerda = value; }
        }

        public String DescricaoChancePerda
        {
            // Returns null on objects built by either constructor until this setter runs.
            get { return this._descricaoChancePerda; }
            set { this._descricaoChancePerda = value; }
        }
      
        public String DescricaoAnaliseImpactoPerda
        {
            get { return this._descricaoAnaliseImpactoPerda; }
            set { this._descricaoAnaliseImpactoPerda = value; }
        }

        public Decimal ValorProvisionado
        {
            // Decimal keeps the provisioned amount exact, with no rounding applied here.
            get { return this._valorProvisionado; }
            set { this._valorProvisionado = value; }
        }

        public TipoAcaoRealizada TipoAcaoRealizada
        {
            get { return this._tipoAcaoRealizada; }
            set { this._tipoAcaoRealizada = value; }
        }
        #endregion
    }
}
