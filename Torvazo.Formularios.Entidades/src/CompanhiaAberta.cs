/*
 * Describes a publicly held company for the forms: its name, tax number, issuer category,
 * registration and situation codes with their start dates, fiscal year closing month and year,
 * company type, activity sector, control type and the IPE flag. It extends RegistroNorrovio, so an
 * instance can be placed wherever that base type is expected, such as the registration held by an
 * auditor entry. All members are plain stored values; no property validates, formats or derives
 * anything.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;

    /// <summary>
    /// Runtime serialization also covers the fields inherited from RegistroNorrovio, so the base
    /// type must be serializable as well.
    /// </summary>
    [Serializable]
    public class CompanhiaAberta : RegistroNorrovio
    {
        private string _nomeRazaoSocialCompanhiaAberta;
        /// <summary>
        /// Kept as a string, so leading zeros and any punctuation survive exactly as entered; no
        /// length or check-digit validation happens here.
        /// </summary>
        private string _numeroCnpjCompanhiaAberta;
        /// <summary>
        /// The int codes in this class are not set by the constructor and start at 0, so callers
        /// cannot tell an unset code from code 0 by value alone.
        /// </summary>
        private int _codigoCategoriaEmissor;
        private int _codigoSituacaoRegistroNorrovio;
        private int _codigoSituacaoCompanhiaAberta;
        /// <summary>
        /// Month and year of the fiscal year close are separate ints with no range check, so a
        /// month of 13 or 0 is stored as given.
        /// </summary>
        private int _numeroMesEncerramentoExercicioSocial;
        private int _numeroAnoEncerramentoExercicioSocial;
        private int _tipoEmpresa;
        /// <summary>
        /// The constructor forces every date field to DateTime.MinValue, which therefore also
        /// serves as the empty-date value.
        /// </summary>
        private DateTime _dataRegistroNorrovio;
        private DateTime _dataInicioRazaoSocial;
        private DateTime _dataConstituicaoEmpresa;
        private DateTime _dataInicioSituacaoCompanhiaAberta;
        private DateTime _dataInicioSituacaoRegistroNorrovio;
        private int _codigoSetorAtividadeEmpresa;
        private int _codigoEspecieControleAcionario;
        private DateTime _dataUltimaAlteracaoControleAcionario;
        private DateTime _dataRegistroAtualCategoriaEmissorNorrovio;
        /// <summary>
        /// False until set, matching the constructor default.
        /// </summary>
        private bool _temIPE;

        /// <summary>
        /// Runs the RegistroNorrovio parameterless constructor first. It then sets the strings to
        /// empty rather than null, so the string properties can be compared or measured at once.
        /// The int codes keep their default of 0.
        /// </summary>
        public CompanhiaAberta()
        {
            this._nomeRazaoSocialCompanhiaAberta = string.Empty;
            this._numeroCnpjCompanhiaAberta = string.Empty;
            this._dataRegistroNorrovio = DateTime.MinValue;
            this._dataInicioRazaoSocial = DateTime.MinValue;
            this._dataConstituicaoEmpresa = DateTime.MinValue;
            this._dataInicioSituacaoCompanhiaAberta = DateTime.MinValue;
            this._dataInicioSituacaoRegistroNorrovio = DateTime.MinValue;
            this._dataUltimaAlteracaoControleAcionario = DateTime.MinValue;
            this._dataRegistroAtualCategoriaEmissorNorrovio = DateTime.MinValue;
            this._temIPE = false;
        }

        public bool TemIPE
        {
            get
            {
                return this._temIPE;
            }
            set
            {
                this._temIPE = value;
            }
        }

        /// <summary>
        /// Returns whatever was last set; setting null replaces the empty default with null.
        /// </summary>
        public string NomeRazaoSocialCompanhiaAberta
        {
            get
            {
                return this._nomeRazaoSocialCompanhiaAberta;
            }
            set
            {
                this._nomeRazaoSocialCompanhiaAberta = value;
            }
        }

        public string NumeroCnpjCompanhiaAberta
        {
            get
            {
                return this._numeroCnpjCompanhiaAberta;
            }
            set
            {
                this._numeroCnpjCompanhiaAberta = value;
            }
        }

        public int CodigoCategoriaEmissor
        {
            get
            {
                return this._codigoCategoriaEmissor;
            }
            set
            {
                this._codigoCategoriaEmissor = value;
            }
        }

        public int CodigoSituacaoRegistroNorrovio
        {
            get
            {
                return this._codigoSituacaoRegistroNorrovio;
            }
            set
            {
                this._codigoSituacaoRegistroNorrovio = value;
            }
        }

        public int CodigoSituacaoCompanhiaAberta
        {
            get
            {
                return this._codigoSituacaoCompanhiaAberta;
            }
            set
            {
                this._codigoSituacaoCompanhiaAberta = value;
            }
        }

        /// <summary>
        /// For example, a December close needs two separate calls, month 12 here and the year as
        /// its own int; nothing combines them into a date.
        /// </summary>
        public int NumeroMesEncerramentoExercicioSocial
        {
            get
            {
                return this._numeroMesEncerramentoExercicioSocial;
            }
            set
            {
                this._numeroMesEncerramentoExercicioSocial = value;
            }
        }

        public int NumeroAnoEncerramentoExercicioSocial
        {
            get
            {
                return this._numeroAnoEncerramentoExercicioSocial;
            }
            set
            {
                this._numeroAnoEncerramentoExercicioSocial = value;
            }
        }

        public int TipoEmpresa
        {
            get
            {
                return this._tipoEmpresa;
            }
            set
            {
                this._tipoEmpresa = value;
            }
        }

        public DateTime DataRegistroNorrovio
        {
            get
            {
                return this._dataRegistroNorrovio;
            }
            set
            {
                this._dataRegistroNorrovio = value;
            }
        }

        public DateTime DataInicioRazaoSocial
        {
            get
            {
                return this._dataInicioRazaoSocial;
            }
            set
            {
                this._dataInicioRazaoSocial = value;
            }
        }

        public DateTime DataConstituicaoEmpresa
        {
            get
            {
                return this._dataConstituicaoEmpresa;
            }
            set
            {
                this._dataConstituicaoEmpresa = value;
            }
        }

        public DateTime DataInicioSituacaoCompanhiaAberta
        {
            get
            {
                return this._dataInicioSituacaoCompanhiaAberta;
            }
            set
            {
                this._dataInicioSituacaoCompanhiaAberta = value;
            }
        }

        public DateTime DataInicioSituacaoRegistroNorrovio
        {
            get
            {
                return this._dataInicioSituacaoRegistroNorrovio;
            }
            set
            {
                this._dataInicioSituacaoRegistroNorrovio = value;
            }
        }

        public int CodigoSetorAtividadeEmpresa
        {
            get
            {
                return this._codigoSetorAtividadeEmpresa;
            }
            set
            {
                this._codigoSetorAtividadeEmpresa = value;
            }
        }

        public int CodigoEspecieControleAcionario
        {
            get
            {
                return this._codigoEspecieControleAcionario;
            }
            set
            {
                this._codigoEspecieControleAcionario = value;
            }
        }

        public DateTime DataUltimaAlteracaoControleAcionario
        {
            get
            {
                return this._dataUltimaAlteracaoControleAcionario;
            }
            set
            {
                this._dataUltimaAlteracaoControleAcionario = value;
            }
        }

        public DateTime DataRegistroAtualCategoriaEmissorNorrovio
        {
            get
            {
                return this._dataRegistroAtualCategoriaEmissorNorrovio;
            }
            set
            {
                this._dataRegistroAtualCategoriaEmissorNorrovio = value;
            }
        }
    }
}
