/*
 * Holds one judicial process record as a serializable set of fields with public get/set properties
 * and no logic beyond the constructors. Codes are paired with their descriptions, and several long
 * texts are paired with a truncated copy. The class never derives a truncated copy from the full
 * text, so whoever builds the object must supply both. The provisioned amount arrives as a decimal
 * but is stored only as a formatted string. The default constructor fills every field with a
 * neutral value, while the full constructor copies its arguments as given.
 */
using System;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// With this attribute, runtime serializers that work on fields write the private fields below
    /// by name, so renaming or retyping a field changes the serialized shape and can break reading
    /// data written earlier.
    /// </summary>
    [Serializable]
    public class ProcessoJudicialEspelho
    {
        #region [ Attributes ]

        /// <summary>
        /// The identification number is an int while the other codes are long, so values above
        /// int.MaxValue cannot be held here.
        /// </summary>
        private int _numeroIdentificacaoProcedimentoJudicial;

        private long _codigoEspecieProcesso;

        private string _descricaoEspecieProcesso;

        private long _codigoTipoParteProcessoJudicial;

        private string _descricaoTipoParteProcessoJudicial;

        private long _codigoTipoProcesso;

        private string _descricaoTipoProcesso;

        private string _textoIdentificacaoJuizoInstancia;

        /// <summary>
        /// This field and the other fields ending in Truncado are independent of their full-text
        /// partners, so setting one never updates the other.
        /// </summary>
        private string _textoIdentificacaoJuizoInstanciaTruncado;

        /// <summary>
        /// A value type, so it is never null; the default constructor leaves it at
        /// DateTime.MinValue, which callers must treat as "no date" rather than a real date.
        /// </summary>
        private DateTime _dataInstauracaoProcesso;

        private string _textoParteProcesso;

        private string _textoParteProcessoTruncado;

        /// <summary>
        /// The asset value is kept as whatever string the caller passes, with no formatting
        /// applied, unlike the provisioned value.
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
        /// Stored as display text rather than a number, so any arithmetic must parse it back, and
        /// the parse must use the same culture that formatted it.
        /// </summary>
        private string _valorProvisionado;

        /// <summary>
        /// The enum type is fully qualified because this class has a property of the same name,
        /// TipoAcaoRealizada.
        /// </summary>
        private Torvazo.Formularios.Entidades.TipoAcaoRealizada _tipoAcaoRealizada;

        #endregion

        #region [ Construtor ]

        /// <summary>
        /// Gives every string field string.Empty and every code zero, so a freshly built instance
        /// never returns null from a string property until a setter assigns one.
        /// </summary>
        public ProcessoJudicialEspelho()
        {
            _numeroIdentificacaoProcedimentoJudicial = 0;
            _codigoEspecieProcesso = 0;
            _descricaoEspecieProcesso = string.Empty;
            _codigoTipoParteProcessoJudicial = 0;
            _descricaoTipoParteProcessoJudicial = string.Empty;
            _codigoTipoProcesso = 0;
            _descricaoTipoProcesso = string.Empty;
            _textoIdentificacaoJuizoInstancia = string.Empty;
            _textoIdentificacaoJuizoInstanciaTruncado = string.Empty;
            _dataInstauracaoProcesso = new DateTime();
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
            // New records start as Nao_Atualizou; after that the value changes only through the
            // property setter or the full constructor.
            _tipoAcaoRealizada = Torvazo.Formularios.Entidades.TipoAcaoRealizada.Nao_Atualizou;
        }

        /// <summary>
        /// Copies each argument straight into its field with no null checks, so passing null
        /// strings here yields null properties, unlike the default constructor.
        /// </summary>
        public ProcessoJudicialEspelho(int numeroIdentificacaoProcedimentoJudicial, long codigoEspecieProcesso,
            string descricaoEspecieProcesso, long codigoTipoParteProcessoJudicial, string descricaoTipoParteProcessoJudicial,
            long codigoTipoProcesso, string descricaoTipoProcesso, string textoIdentificacaoJuizoInstancia,
            string textoIdentificacaoJuizoInstanciaTruncado, DateTime dataInstauracaoProcesso, string textoParteProcesso,
            string textoParteProcessoTruncado, string valorBemDireitoEnvolvido, string valorBemDireitoEnvolvidoTruncado,
            string descricaoPrincipalFato, string descricaoPrincipalFatoTruncado, long codigoChancePerda,
            string descricaoChancePerda, string descricaoAnaliseImpactoPerda, string descricaoAnaliseImpactoPerdaTruncado,
            decimal valorProvisionado, Torvazo.Formularios.Entidades.TipoAcaoRealizada tipoAcaoRealizada)
        {
            _numeroIdentificacaoProcedimentoJudicial = numeroIdentificacaoProcedimentoJudicial;
            _codigoEspecieProcesso = codigoEspecieProcesso;
            _descricaoEspecieProcesso = descricaoEspecieProcesso;
            _codigoTipoParteProcessoJudicial = codigoTipoParteProcessoJudicial;
            _descricaoTipoParteProcessoJudicial = descricaoTipoParteProcessoJudicial;
            _codigoTipoProcesso = codigoTipoProcesso;
            _descricaoTipoProcesso = descricaoTipoProcesso;
            _textoIdentificacaoJuizoInstancia = textoIdentificacaoJuizoInstancia;
            _textoIdentificacaoJuizoInstanciaTruncado = textoIdentificacaoJuizoInstanciaTruncado;
            _dataInstauracaoProcesso = dataInstauracaoProcesso;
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
            // The custom format "#,##0.00" adds group separators and always shows two decimals,
            // and the current thread culture supplies the separator characters. For example,
            // 1234567.891m becomes "1,234,567.89" under an English culture and "1.234.567,89"
            // under pt-BR, 0m becomes "0.00", and -12.5m becomes "-12.50".
            _valorProvisionado = valorProvisionado.ToString("#,##0.00");
            // Assigning through the property rather than the field has the same effect here,
            // because the setter only stores the value.
            TipoAcaoRealizada = tipoAcaoRealizada;
        }

        #endregion

        #region [ Properties ]

        public int NumeroIdentificacaoProcedimentoJudicial
        {
            get
            {
                return _numeroIdentificacaoProcedimentoJudicial;
            }
            set
            {
                _numeroIdentificacaoProcedimentoJudicial = value;
            }
        }

        public long CodigoEspecieProcesso
        {
            get
            {
                return _codigoEspecieProcesso;
            }
            set
            {
                _codigoEspecieProcesso = value;
            }
        }

        public string DescricaoEspecieProcesso
        {
            get
            {
                return _descricaoEspecieProcesso;
            }
            set
            {
                _descricaoEspecieProcesso = value;
            }
        }

        public long CodigoTipoParteProcessoJudicial
        {
            get
            {
                return _codigoTipoParteProcessoJudicial;
            }
            set
            {
                _codigoTipoParteProcessoJudicial = value;
            }
        }

        public string DescricaoTipoParteProcessoJudicial
        {
            get
            {
                return _descricaoTipoParteProcessoJudicial;
            }
            set
            {
                _descricaoTipoParteProcessoJudicial = value;
            }
        }

        public long CodigoTipoProcesso
        {
            get
            {
                return _codigoTipoProcesso;
            }
            set
            {
                _codigoTipoProcesso = value;
            }
        }

        public string DescricaoTipoProcesso
        {
            get
            {
                return _descricaoTipoProcesso;
            }
            set
            {
                _descricaoTipoProcesso = value;
            }
        }

        public string TextoIdentificacaoJuizoInstancia
        {
            get
            {
                return _textoIdentificacaoJuizoInstancia;
            }
            set
            {
                _textoIdentificacaoJuizoInstancia = value;
            }
        }

        /// <summary>
        /// Both the full and the truncated text are exposed, so a consumer picks whichever suits
        /// its space. Keeping the two consistent is the caller's job.
        /// </summary>
        public string TextoIdentificacaoJuizoInstanciaTruncado
        {
            get
            {
                return _textoIdentificacaoJuizoInstanciaTruncado;
            }
            set
            {
                _textoIdentificacaoJuizoInstanciaTruncado = value;
            }
        }

        /// <summary>
        /// Readers should expect DateTime.MinValue on instances built with the default constructor
        /// and never assigned a date.
        /// </summary>
        public DateTime DataInstauracaoProcesso
        {
            get
            {
                return _dataInstauracaoProcesso;
            }
            set
            {
                _dataInstauracaoProcesso = value;
            }
        }

        public string TextoParteProcesso
        {
            get
            {
                return _textoParteProcesso;
            }
            set
            {
                _textoParteProcesso = value;
            }
        }

        public string TextoParteProcessoTruncado
        {
            get
            {
                return _textoParteProcessoTruncado;
            }
            set
            {
                _textoParteProcessoTruncado = value;
            }
        }

        public string ValorBemDireitoEnvolvido
        {
            get
            {
                return _valorBemDireitoEnvolvido;
            }
            set
            {
                _valorBemDireitoEnvolvido = value;
            }
        }

        public string ValorBemDireitoEnvolvidoTruncado
        {
            get
            {
                return _valorBemDireitoEnvolvidoTruncado;
            }
            set
            {
                _valorBemDireitoEnvolvidoTruncado = value;
            }
        }

        public string DescricaoPrincipalFato
        {
            get
            {
                return _descricaoPrincipalFato;
            }
            set
            {
                _descricaoPrincipalFato = value;
            }
        }

        /// <summary>
        /// Like the other truncated properties, this setter accepts any length, so no maximum is
        /// enforced here.
        /// </summary>
        public string DescricaoPrincipalFatoTruncado
        {
            get
            {
                return _descricaoPrincipalFatoTruncado;
            }
            set
            {
                _descricaoPrincipalFatoTruncado = value;
            }
        }

        public long CodigoChancePerda
        {
            get
            {
                return _codigoChancePerda;
            }
            set
            {
                _codigoChancePerda = value;
            }
        }

        public string DescricaoChancePerda
        {
            get
            {
                return _descricaoChancePerda;
            }
            set
            {
                _descricaoChancePerda = value;
            }
        }

        public string DescricaoAnaliseImpactoPerda
        {
            get
            {
                return _descricaoAnaliseImpactoPerda;
            }
            set
            {
                _descricaoAnaliseImpactoPerda = value;
            }
        }

        public string DescricaoAnaliseImpactoPerdaTruncado
        {
            get
            {
                return _descricaoAnaliseImpactoPerdaTruncado;
            }
            set
            {
                _descricaoAnaliseImpactoPerdaTruncado = value;
            }
        }

        /// <summary>
        /// Unlike the full constructor, this setter takes text as given without formatting it, so
        /// values set here may not follow the "#,##0.00" pattern.
        /// </summary>
        public string ValorProvisionado
        {
            get
            {
                return _valorProvisionado;
            }
            set
            {
                _valorProvisionado = value;
            }
        }

        /// <summary>
        /// The setter accepts any value of the enum type, including undefined numeric values cast
        /// to it, because it performs no validation.
        /// </summary>
        public Torvazo.Formularios.Entidades.TipoAcaoRealizada TipoAcaoRealizada
        {
            get
            {
                return _tipoAcaoRealizada;
            }
            set
            {
                _tipoAcaoRealizada = value;
            }
        }

        #endregion

    }
}
