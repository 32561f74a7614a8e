/*
 * Holds a flat, serializable snapshot of one opposing-party lawsuit record for display: numeric
 * codes beside their descriptions, free texts each paired with a shorter copy, a date, money
 * values kept as text, and an action kind. Callers either use the parameterless constructor and
 * fill properties one by one, or pass every value to the full constructor. The full constructor is
 * the only place a value is converted: the provisioned amount arrives as a decimal and is stored
 * already formatted. Nothing here validates, truncates or cross-checks values, so callers must
 * supply matching full and truncated texts.
 */
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Serializers that honor this attribute write out every private field as stored, so renaming
    /// or retyping a field changes their output.
    /// </summary>
    [System.Serializable()]
    public class ProcessoJudicialParteContrariaAdministradorEspelho
    {
        private int _numeroIdentificacaoProcessoParteContraria;
        private long _codigoEspecieProcesso;
        private string _descricaoEspecieProcesso;
        private long _codigoParteProcessoJudicial;
        private string _descricaoParteProcessoJudicial;
        private long _codigoParteContrariaProcessoJudicial;
        private string _descricaoParteContrariaProcessoJudicial;
        private long _codigoTipoProcesso;
        private string _descricaoTipoProcesso;
        /// <summary>
        /// Each text with a Truncado partner is kept as two independent strings; the class never
        /// derives the short one from the long one, and setting one leaves the other unchanged.
        /// </summary>
        private string _textoIdentificacaoJuizoInstancia;
        private string _textoIdentificacaoJuizoInstanciaTruncado;
        private System.DateTime _dataInstauracaoProcessoParteContraria;
        private string _textoParteProcesso;
        private string _textoParteProcessoTruncado;
        /// <summary>
        /// Kept as text in both constructors, so the caller's own format is stored verbatim; unlike
        /// the provisioned amount, it is not formatted here.
        /// </summary>
        private string _valorBemDireitoEnvolvido;
        private string _valorBemDireitoEnvolvidoTruncado;
        private string _descricaoPrincipalFato;
        private string _descricaoPrincipalFatoTruncado;
        private long _codigoChancePerda;
        private string _descricaoChancePerda;
        private string _descricaoAnaliseImpactoPerda;
        private string _descricaoAnaliseImpactoPerdaTruncado;
        /// <summary>
        /// Holds display text, not a number: the full constructor formats it, while the
        /// parameterless constructor leaves it empty, so consumers must handle both an empty string
        /// and a formatted amount.
        /// </summary>
        private string _valorProvisionado;
        private TipoAcaoRealizada _tipoAcaoRealizada;

        /// <summary>
        /// Strings start empty rather than null, so a fresh instance reads as blanks; codes and the
        /// identifier start at zero, which cannot be told apart from a real zero code.
        /// </summary>
        public ProcessoJudicialParteContrariaAdministradorEspelho()
        {
            _numeroIdentificacaoProcessoParteContraria = 0;
            _textoIdentificacaoJuizoInstancia = string.Empty;
            _textoIdentificacaoJuizoInstanciaTruncado = string.Empty;
            _codigoEspecieProcesso = 0;
            _descricaoEspecieProcesso = string.Empty;
            _codigoParteProcessoJudicial = 0;
            _descricaoParteProcessoJudicial = string.Empty;
            _codigoParteContrariaProcessoJudicial = 0;
            _descricaoParteContrariaProcessoJudicial = string.Empty;
            _codigoTipoProcesso = 0;
            _descricaoTipoProcesso = string.Empty;
            // new DateTime() equals DateTime.MinValue, which here marks a date that was never set.
            _dataInstauracaoProcessoParteContraria = new System.DateTime();
            _textoParteProcesso = string.Empty;
            _textoParteProcessoTruncado = string.Empty;
            _valorBemDireitoEnvolvido = string.Empty;
            _valorBemDireitoEnvolvidoTruncado = string.Empty;
            _descricaoPrincipalFato = string.Empty;
            _descricaoPrincipalFatoTruncado = string.Empty;
            _codigoChancePerda = 0;
            _descricaoChancePerda = string.Empty;
            _descricaoAnaliseImpactoPerda = string.Empty;
            _descricaoAnaliseImpactoPerdaTruncado = string.Empty;
            _valorProvisionado = string.Empty;
            // An instance built this way reports no action until TipoAcaoRealizada is assigned.
            _tipoAcaoRealizada = TipoAcaoRealizada.Nenhum;
        }

        /// <summary>
        /// Copies each argument into its field unchanged, nulls included, except the provisioned
        /// amount, which is converted from decimal to text.
        /// </summary>
        public ProcessoJudicialParteContrariaAdministradorEspelho(int numeroIdentificacaoProcessoParteContraria, long codigoEspecieProcesso, string descricaoEspecieProcesso
            , long codigoParteProcessoJudicial, string descricaoParteProcessoJudicial, long codigoParteContrariaProcessoJudicial, string descricaoParteContrariaProcessoJudicial, long codigoTipoProcesso, string descricaoTipoProcesso, string textoIdentificacaoJuizoInstancia, string textoIdentificacaoJuizoInstanciaTruncado
            , System.DateTime dataInstauracaoProcessoParteContraria, string textoParteProcesso, string textoParteProcessoTruncado, string valorBemDireitoEnvolvido, string valorBemDireitoEnvolvidoTruncado, string descricaoPrincipalFato, string descricaoPrincipalFatoTruncado
            , long codigoChancePerda, string descricaoChancePerda, string descricaoAnaliseImpactoPerda, string descricaoAnaliseImpactoPerdaTruncado, decimal valorProvisionado, TipoAcaoRealizada tipoAcaoRealizada)
        {
            _numeroIdentificacaoProcessoParteContraria = numeroIdentificacaoProcessoParteContraria;
            _textoIdentificacaoJuizoInstancia = textoIdentificacaoJuizoInstancia;
            _textoIdentificacaoJuizoInstanciaTruncado = textoIdentificacaoJuizoInstanciaTruncado;
            _codigoEspecieProcesso = codigoEspecieProcesso;
            _descricaoEspecieProcesso = descricaoEspecieProcesso;
            _codigoParteProcessoJudicial = codigoParteProcessoJudicial;
            _descricaoParteProcessoJudicial = descricaoParteProcessoJudicial;
            _codigoParteContrariaProcessoJudicial = codigoParteContrariaProcessoJudicial;
            _descricaoParteContrariaProcessoJudicial = descricaoParteContrariaProcessoJudicial;
            _codigoTipoProcesso = codigoTipoProcesso;
            _descricaoTipoProcesso = descricaoTipoProcesso;

            _dataInstauracaoProcessoParteContraria = dataInstauracaoProcessoParteContraria;
            _textoParteProcesso = textoParteProcesso;
            _textoParteProcessoTruncado = textoParteProcessoTruncado;
            _valorBemDireitoEnvolvido = valorBemDireitoEnvolvido;
            _valorBemDireitoEnvolvidoTruncado = valorBemDireitoEnvolvidoTruncado;
            _descricaoPrincipalFato = descricaoPrincipalFato;
            _descricaoPrincipalFatoTruncado = descricaoPrincipalFatoTruncado;

            _codigoChancePerda = codigoChancePerda;
            _descricaoChancePerda = descricaoChancePerda;
            _descricaoAnaliseImpactoPerda = descricaoAnaliseImpactoPerda;
            _descricaoAnaliseImpactoPerdaTruncado = descricaoAnaliseImpactoPerdaTruncado;
            // The pattern groups thousands and always shows two decimals, using the current
            // culture's separators; for example 1234567.5m becomes "1,234,567.50" under an English
            // culture and "1.234.567,50" under Brazilian Portuguese, 0m becomes "0.00" and -42m
            // becomes "-42.00".
            _valorProvisionado = valorProvisionado.ToString("#,##0.00");
            // The this. prefix makes it plain that the property, not the enum type of the same
            // name, is assigned; the setter only stores the value.
            this.TipoAcaoRealizada = tipoAcaoRealizada;
        }

        #region Propriedades
        public int NumeroIdentificacaoProcessoParteContraria
        {
            get { return _numeroIdentificacaoProcessoParteContraria; }
            set { _numeroIdentificacaoProcessoParteContraria = value; }
        }

        public long CodigoEspecieProcesso
        {
            get { return _codigoEspecieProcesso; }
            set { _codigoEspecieProcesso = value; }
        }

        public string DescricaoEspecieProcesso
        {
            get { return _descricaoEspecieProcesso; }
            set { _descricaoEspecieProcesso = value; }
        }

        public long CodigoParteProcessoJudicial
        {
            get { return _codigoParteProcessoJudicial; }
            set { _codigoParteProcessoJudicial = value; }
        }

        public string DescricaoParteProcessoJudicial
        {
            get { return _descricaoParteProcessoJudicial; }
            set { _descricaoParteProcessoJudicial = value; }
        }

        public long CodigoParteContrariaProcessoJudicial
        {
            get { return _codigoParteContrariaProcessoJudicial; }
            set { _codigoParteContrariaProcessoJudicial = value; }
        }

        public string DescricaoParteContrariaProcessoJudicial
        {
            get { return _descricaoParteContrariaProcessoJudicial; }
            set { _descricaoParteContrariaProcessoJudicial = value; }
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

        public string TextoIdentificacaoJuizoInstanciaTruncado
        {
            get { return _textoIdentificacaoJuizoInstanciaTruncado; }
            set { _textoIdentificacaoJuizoInstanciaTruncado = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue for an instance from the parameterless constructor whose date
        /// was never assigned.
        /// </summary>
        public System.DateTime DataInstauracaoProcessoParteContraria
        {
            get { return _dataInstauracaoProcessoParteContraria; }
            set { _dataInstauracaoProcessoParteContraria = value; }
        }

        public string TextoParteProcesso
        {
            get { return _textoParteProcesso; }
            set { _textoParteProcesso = value; }
        }

        public string TextoParteProcessoTruncado
        {
            get { return _textoParteProcessoTruncado; }
            set { _textoParteProcessoTruncado = value; }
        }

        public string ValorBemDireitoEnvolvido
        {
            get { return _valorBemDireitoEnvolvido; }
            set { _valorBemDireitoEnvolvido = value; }
        }

        public string ValorBemDireitoEnvolvidoTruncado
        {
            get { return _valorBemDireitoEnvolvidoTruncado; }
            set { _valorBemDireitoEnvolvidoTruncado = value; }
        }

        public string DescricaoPrincipalFato
        {
            get { return _descricaoPrincipalFato; }
            set { _descricaoPrincipalFato = value; }
        }

        public string DescricaoPrincipalFatoTruncado
        {
            get { return _descricaoPrincipalFatoTruncado; }
            set { _descricaoPrincipalFatoTruncado = value; }
        }

        /// <summary>
        /// Setting a code does not update its description; this pair, like every code and
        /// description pair here, must be kept in step by the caller.
        /// </summary>
        public long CodigoChancePerda
        {
            get { return _codigoChancePerda; }
            set { _codigoChancePerda = value; }
        }

        public string DescricaoChancePerda
        {
            get { return _descricaoChancePerda; }
            set { _descricaoChancePerda = value; }
        }

        public string DescricaoAnaliseImpactoPerda
        {
            get { return _descricaoAnaliseImpactoPerda; }
            set { _descricaoAnaliseImpactoPerda = value; }
        }

        public string DescricaoAnaliseImpactoPerdaTruncado
        {
            get { return _descricaoAnaliseImpactoPerdaTruncado; }
            set { _descricaoAnaliseImpactoPerdaTruncado = value; }
        }

        /// <summary>
        /// The setter stores any string as given, skipping the "#,##0.00" formatting the full
        /// constructor applies, so a caller setting it directly must format the amount itself.
        /// </summary>
        public string ValorProvisionado
        {
            get { return _valorProvisionado; }
            set { _valorProvisionado = value; }
        }

        /// <summary>
        /// The property shares its name with its enum type, and C# still binds
        /// TipoAcaoRealizada.Nenhum in the constructor to the enum member; renaming either one
        /// changes how such lines read.
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada
        {
            get { return _tipoAcaoRealizada; }
            set { _tipoAcaoRealizada = value; }
        }
        #endregion
    }
}
