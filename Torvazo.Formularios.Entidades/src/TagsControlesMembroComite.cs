/*
 * Keeps 21 string values in a struct, one for each control of a panel, each behind a property
 * whose setter turns null into string.Empty. Because it is a struct with no constructor,
 * default(TagsControlesMembroComite) and new TagsControlesMembroComite() leave every field null,
 * so a getter returns null until its setter has run once. Assigning the struct copies all 21
 * references, so setting a property on a copy leaves the original unchanged, and a copy returned
 * from another object's property or method must be stored in a variable before its setters can be
 * called.
 */
namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Value type: passing it to a method hands over a copy, so the callee's changes are lost
    /// unless the copy is returned or the parameter is passed by ref.
    /// </summary>
    public struct TagsControlesMembroComite
    {
        #region Cotroles do Painel

        /// <summary>
        /// Backing fields start null in any default instance; only the matching setter replaces
        /// that null.
        /// </summary>
        private string _codigoGrupoQuadroCampo;
        private string _bttSalvar;
        private string _groupPaticipante;
        private string _lblIdadeMembro;
        private string _lblProfissaoMembro;
        private string _lblCpfMembro;
        private string _lblNomeMembro;
        private string _groupCargoComite;
        private string _lblDescricaoOutrosComite;
        private string _lblOutrosCargos;
        private string _lblPrazoMandato;
        private string _lblDataPosse;
        private string _lblDataEleicao;
        private string _lblCargoOcupado;
        private string _lblTipoComite;
        private string _lblCargoFuncao;
        private string _lblExperienciaProfissional;
        private string _lblNumeroMandatosConsecutivo;
        private string _lblPercentualParticipacaoReunioes;
        private string _lblTipoAuditoria;
        private string _lblCondenacao;

        public string BttSalvar
        {
            get { return _bttSalvar; }
            set
            {
                // Coercing null here means that once BttSalvar has been set, even to null, the
                // getter returns a string; the cost is that an assigned null and an assigned empty
                // string look the same afterwards.
                if (value == null) value = string.Empty;
                _bttSalvar = value;
            }
        }

        /// <summary>
        /// Values are stored unchanged apart from null: whitespace is kept and no length or format
        /// test happens, so " x " reads back as " x ".
        /// </summary>
        public string CodigoGrupoQuadroCampo
        {
            get { return _codigoGrupoQuadroCampo; }
            set
            {
                if (value == null) value = string.Empty;
                _codigoGrupoQuadroCampo = value;
            }
        }

        /// <summary>
        /// Every remaining property repeats the BttSalvar setter pattern; a field read directly
        /// inside the struct can still be null if its property was never set.
        /// </summary>
        public string GroupPaticipante
        {
            get { return _groupPaticipante; }
            set
            {
                if (value == null) value = string.Empty;
                _groupPaticipante = value;
            }
        }

        public string LblIdadeMembro
        {
            get { return _lblIdadeMembro; }
            set
            {
                if (value == null) value = string.Empty;
                _lblIdadeMembro = value;
            }
        }

        public string LblProfissaoMembro
        {
            get { return _lblProfissaoMembro; }
            set
            {
                if (value == null) value = string.Empty;
                _lblProfissaoMembro = value;
            }
        }

        public string LblCpfMembro
        {
            get { return _lblCpfMembro; }
            set
            {
                if (value == null) value = string.Empty;
                _lblCpfMembro = value;
            }
        }

        public string LblNomeMembro
        {
            get { return _lblNomeMembro; }
            set
            {
                if (value == null) value = string.Empty;
                _lblNomeMembro = value;
            }
        }

        public string GroupCargoComite
        {
            get { return _groupCargoComite; }
            set
            {
                if (value == null) value = string.Empty;
                _groupCargoComite = value;
            }
        }

        public string LblDescricaoOutrosComite
        {
            get { return _lblDescricaoOutrosComite; }
            set
            {
                if (value == null) value = string.Empty;
                _lblDescricaoOutrosComite = value;
            }
        }

        public string LblOutrosCargos
        {
            get { return _lblOutrosCargos; }
            set
            {
                if (value == null) value = string.Empty;
                _lblOutrosCargos = value;
            }
        }

        public string LblPrazoMandato
        {
            get { return _lblPrazoMandato; }
            set
            {
                if (value == null) value = string.Empty;
                _lblPrazoMandato = value;
            }
        }

        public string LblDataPosse
        {
            get { return _lblDataPosse; }
            set
            {
                if (value == null) value = string.Empty;
                _lblDataPosse = value;
            }
        }

        public string LblDataEleicao
        {
            get { return _lblDataEleicao; }
            set
            {
                if (value == null) value = string.Empty;
                _lblDataEleicao = value;
            }
        }

        public string LblCargoOcupado
        {
            get { return _lblCargoOcupado; }
            set
            {
                if (value == null) value = string.Empty;
                _lblCargoOcupado = value;
            }
        }

        public string LblTipoComite
        {
            get { return _lblTipoComite; }
            set
            {
                if (value == null) value = string.Empty;
                _lblTipoComite = value;
            }
        }

        public string LblCargoFuncao
        {
            get { return _lblCargoFuncao; }
            set
            {
                if (value == null) value = string.Empty;
                _lblCargoFuncao = value;
            }
        }

        public string LblExperienciaProfissional
        {
            get { return _lblExperienciaProfissional; }
            set
            {
                if (value == null) value = string.Empty;
                _lblExperienciaProfissional = value;
            }
        }

        public string LblNumeroMandatosConsecutivo
        {
            get { return _lblNumeroMandatosConsecutivo; }
            set
            {
                if (value == null) value = string.Empty;
                _lblNumeroMandatosConsecutivo = value;
            }
        }

        /// <summary>
        /// Holds a string like every other slot; nothing here parses it as a number or limits its
        /// range.
        /// </summary>
        public string LblPercentualParticipacaoReunioes
        {
            get { return _lblPercentualParticipacaoReunioes; }
            set
            {
                if (value == null) value = string.Empty;
                _lblPercentualParticipacaoReunioes = value;
            }
        }

        public string LblTipoAuditoria
        {
            get { return _lblTipoAuditoria; }
            set
            {
                if (value == null) value = string.Empty;
                _lblTipoAuditoria = value;
            }
        }

        /// <summary>
        /// A property added to this struct needs the same null check in its setter to keep the rule
        /// that a set value never reads back as null.
        /// </summary>
        public string LblCondenacao
        {
            get { return _lblCondenacao; }
            set
            {
                if (value == null) value = string.Empty;
                _lblCondenacao = value;
            }
        }

        #endregion Cotroles do Painel
    }
}
