/*
 * Holds one history record of a subordination relation: a person acting as administrator and their
 * company and role, a subordinate person with their type, company and role, and a relation type
 * and subordination, each as a code with a description, plus an observation and an action value.
 * The class has no behavior of its own. Its two constructors fill the private fields, and each
 * property reads or writes its field directly, with no checks. Instances share no state, and any
 * setter may be called in any order after construction.
 */
using System;
using System.Data.SqlClient;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Runtime serialization copies the private fields, not the properties, so any field added here
    /// must be of a serializable type or serializing an instance will fail.
    /// </summary>
    [Serializable]
    public class HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho
    {
        #region Atributos

        /// <summary>
        /// Numeric identifiers use 0 and text fields use the empty string to mean "not filled"
        /// after the parameterless constructor runs, so callers can tell an unset field from a real
        /// value without null checks on most strings.
        /// </summary>
        private int _numeroExercicioSocial;
        private string _descricaoExercicioSocial;
        private int _numeroIdentificacaoRelacaoSubordinacao;
        private int _administradorNumeroPessoa;
        private string _administradorNomePessoa;
        private string _administradorIdentificacaoPessoa;
        private int _empresaAdministradorNumeroPessoa;
        private string _empresaAdministradorNomePessoa;
        private string _empresaAdministradorIdentificacaoPessoa;
        private string _descricaoCargoFuncaoAdministrador;
        private int _pessoaSubordinadaNumeroPessoa;
        private string _pessoaSubordinadaNomePessoa;
        /// <summary>
        /// Neither constructor assigns this field or the next one. A new instance keeps the type's
        /// zero default here and null in the description until a setter is called, unlike the other
        /// string fields, which start empty.
        /// </summary>
        private TipoPessoa _pessoaSubordinadaCodigoTipoPessoa;
        private string _pessoaSubordinadaDescTipoPessoa;
        private string _pessoaSubordinadaIdentificacaoPessoa;
        private int _empresaNumeroPessoa;
        private string _empresaNomePessoa;
        private string _empresaIdentificacaoPessoa;
        private string _descricaoCargoFuncaoPessoaSubordinada;
        /// <summary>
        /// Stored as long, while the parameterized constructor takes an int for it. An int argument
        /// always fits, and only the property setter can store a value beyond the int range.
        /// </summary>
        private long _codigoTipoRelacao;
        private string _descricaoTipoRelacao;
        private long _codigoSubordinacao;
        private string _descricaoSubordinacao;
        /// <summary>
        /// Free-text note kept alongside the codes and descriptions. Nothing here limits its length
        /// or content.
        /// </summary>
        private string _descricaoObservacao;
        /// <summary>
        /// Records which action the history row stands for. The parameterless constructor sets
        /// NaoDefinido so an unset row is distinguishable from one with a real action.
        /// </summary>
        private TipoAcaoRealizada _tipoAcaoRealizada;

        #endregion

        #region Construtor

        /// <summary>
        /// Builds an empty record, for example for a serializer or for code that fills the
        /// properties one by one afterwards.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho()
        {
            _numeroExercicioSocial = 0;
            _descricaoExercicioSocial = string.Empty;
            _numeroIdentificacaoRelacaoSubordinacao = 0;
            _administradorNumeroPessoa = 0;
            _administradorNomePessoa = string.Empty;
            _administradorIdentificacaoPessoa = string.Empty;
            _empresaAdministradorNumeroPessoa = 0;
            _empresaAdministradorNomePessoa = string.Empty;
            _empresaAdministradorIdentificacaoPessoa = string.Empty;
            _descricaoCargoFuncaoAdministrador = string.Empty;
            _pessoaSubordinadaNumeroPessoa = 0;
            _pessoaSubordinadaNomePessoa = string.Empty;
            // The subordinate's type code and type description are skipped in this list, so they
            // remain at their language defaults.
            _pessoaSubordinadaIdentificacaoPessoa = string.Empty;
            _codigoTipoRelacao = 0;
            _descricaoTipoRelacao= string.Empty;
            _codigoSubordinacao = 0;
            _descricaoSubordinacao = string.Empty;
            _empresaNumeroPessoa = 0;
            _empresaNomePessoa = string.Empty;
            _empresaIdentificacaoPessoa = string.Empty;
            _descricaoCargoFuncaoPessoaSubordinada = string.Empty;
            _descricaoObservacao = string.Empty;
            // With this default, code that checks the action can treat NaoDefinido as "no action
            // chosen yet".
            _tipoAcaoRealizada = TipoAcaoRealizada.NaoDefinido;
        }

        /// <summary>
        /// Copies every argument into its field in one step. Null strings are stored as given
        /// rather than replaced by empty strings, so a record built here may hold nulls where the
        /// parameterless constructor would have put empty strings. The subordinate's type code and
        /// description have no parameter and must be set through their properties.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissorEspelho(int numeroExercicioSocial, string descricaoExercicioSocial, int numeroIdentificacaoRelacaoSubordinacao, 
        int administradorNumeroPessoa, string administradorNomePessoa, string administradorIdentificacaoPessoa, int empresaAdministradorNumeroPessoa, string empresaAdministradorNomePessoa,
        string empresaAdministradorIdentificacaoPessoa, string descricaoCargoFuncaoAdministrador, int pessoaSubordinadaNumeroPessoa, string pessoaSubordinadaNomePessoa,
        string pessoaSubordinadaIdentificacaoPessoa, int codigoTipoRelacao, string descricaoTipoRelacao, int codigoSubordinacao, string descricaoSubordinacao,
        int empresaNumeroPessoa, string empresaNomePessoa, string empresaIdentificacaoPessoa, string descricaoCargoFuncaoPessoaSubordinada, string descricaoObservacao, TipoAcaoRealizada tipoAcaoRealizada)
        {
            _numeroExercicioSocial = numeroExercicioSocial;
            _descricaoExercicioSocial = descricaoExercicioSocial;
            _numeroIdentificacaoRelacaoSubordinacao = numeroIdentificacaoRelacaoSubordinacao;
            _administradorNumeroPessoa = administradorNumeroPessoa;
            _administradorNomePessoa = administradorNomePessoa;
            _administradorIdentificacaoPessoa = administradorIdentificacaoPessoa;
            _empresaAdministradorNumeroPessoa = empresaAdministradorNumeroPessoa;
            _empresaAdministradorNomePessoa = empresaAdministradorNomePessoa;
            _empresaAdministradorIdentificacaoPessoa = empresaAdministradorIdentificacaoPessoa;
            _descricaoCargoFuncaoAdministrador= descricaoCargoFuncaoAdministrador;
            _pessoaSubordinadaNumeroPessoa = pessoaSubordinadaNumeroPessoa;
            _pessoaSubordinadaNomePessoa = pessoaSubordinadaNomePessoa;
            _pessoaSubordinadaIdentificacaoPessoa = pessoaSubordinadaIdentificacaoPessoa;
            // The int argument is widened to the long field without loss. For example, 42 is
            // stored as 42L and CodigoTipoRelacao returns 42.
            _codigoTipoRelacao = codigoTipoRelacao;
            _descricaoTipoRelacao = descricaoTipoRelacao;
            // Same int-to-long widening as the relation type code above.
            _codigoSubordinacao = codigoSubordinacao;
            _descricaoSubordinacao = descricaoSubordinacao;
            _empresaNumeroPessoa = empresaNumeroPessoa;
            _empresaNomePessoa = empresaNomePessoa;
            _empresaIdentificacaoPessoa = empresaIdentificacaoPessoa;
            _descricaoCargoFuncaoPessoaSubordinada = descricaoCargoFuncaoPessoaSubordinada;
            _descricaoObservacao = descricaoObservacao;
            // Whatever action value is passed is stored unchanged, including NaoDefinido.
            _tipoAcaoRealizada = tipoAcaoRealizada;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Each property below is a plain read and write of the field with the matching name. None
        /// of them validates, trims or converts, so values from a caller or a data source pass
        /// straight through.
        /// </summary>
        public int NumeroExercicioSocial
        {
            get { return _numeroExercicioSocial; }
            set { _numeroExercicioSocial = value; }
        }

        public string DescricaoExercicioSocial
        {
            get { return _descricaoExercicioSocial; }
            set { _descricaoExercicioSocial = value; }
        }

        public int NumeroIdentificacaoRelacaoSubordinacao
        {
            get { return _numeroIdentificacaoRelacaoSubordinacao; }
            set { _numeroIdentificacaoRelacaoSubordinacao = value; }
        }

        public int AdministradorNumeroPessoa
        {
            get { return _administradorNumeroPessoa; }
            set { _administradorNumeroPessoa = value; }
        }

        public string AdministradorNomePessoa
        {
            get { return _administradorNomePessoa; }
            set { _administradorNomePessoa = value; }
        }

        public string AdministradorIdentificacaoPessoa
        {
            get { return _administradorIdentificacaoPessoa; }
            set { _administradorIdentificacaoPessoa = value; }
        }

        public int EmpresaAdministradorNumeroPessoa
        {
            get { return _empresaAdministradorNumeroPessoa; }
            set { _empresaAdministradorNumeroPessoa = value; }
        }

        public string EmpresaAdministradorNomePessoa
        {
            get { return _empresaAdministradorNomePessoa; }
            set { _empresaAdministradorNomePessoa = value; }
        }

        public string EmpresaAdministradorIdentificacaoPessoa
        {
            get { return _empresaAdministradorIdentificacaoPessoa; }
            set { _empresaAdministradorIdentificacaoPessoa = value; }
        }

        public string DescricaoCargoFuncaoAdministrador
        {
            get { return _descricaoCargoFuncaoAdministrador; }
            set { _descricaoCargoFuncaoAdministrador = value; }
        }

        public int PessoaSubordinadaNumeroPessoa
        {
            get { return _pessoaSubordinadaNumeroPessoa; }
            set { _pessoaSubordinadaNumeroPessoa = value; }
        }

        public string PessoaSubordinadaNomePessoa
        {
            get { return _pessoaSubordinadaNomePessoa; }
            set { _pessoaSubordinadaNomePessoa = value; }
        }

        /// <summary>
        /// The only way to give the subordinate's type a value, since neither constructor sets it.
        /// </summary>
        public TipoPessoa PessoaSubordinadaCodigoTipoPessoa
        {
            get { return _pessoaSubordinadaCodigoTipoPessoa; }
            set { _pessoaSubordinadaCodigoTipoPessoa = value; }
        }

        /// <summary>
        /// Returns null on an instance where this was never assigned, so callers showing it should
        /// allow for null.
        /// </summary>
        public string PessoaSubordinadaDescTipoPessoa
        {
            get { return _pessoaSubordinadaDescTipoPessoa; }
            set { _pessoaSubordinadaDescTipoPessoa = value; }
        }

        public string PessoaSubordinadaIdentificacaoPessoa
        {
            get { return _pessoaSubordinadaIdentificacaoPessoa; }
            set { _pessoaSubordinadaIdentificacaoPessoa = value; }
        }

        public int EmpresaNumeroPessoa
        {
            get { return _empresaNumeroPessoa; }
            set { _empresaNumeroPessoa = value; }
        }

        public string EmpresaNomePessoa
        {
            get { return _empresaNomePessoa; }
            set { _empresaNomePessoa = value; }
        }

        public string EmpresaIdentificacaoPessoa
        {
            get { return _empresaIdentificacaoPessoa; }
            set { _empresaIdentificacaoPessoa = value; }
        }

        public string DescricaoCargoFuncaoPessoaSubordinada
        {
            get { return _descricaoCargoFuncaoPessoaSubordinada; }
            set { _descricaoCargoFuncaoPessoaSubordinada = value; }
        }

        /// <summary>
        /// Accepts any long, which is wider than what the parameterized constructor can pass in.
        /// </summary>
        public long CodigoTipoRelacao
        {
            get { return _codigoTipoRelacao; }
            set { _codigoTipoRelacao = value; }
        }

        public string DescricaoTipoRelacao
        {
            get { return _descricaoTipoRelacao; }
            set { _descricaoTipoRelacao = value; }
        }

        /// <summary>
        /// Accepts any long, as with CodigoTipoRelacao.
        /// </summary>
        public long CodigoSubordinacao
        {
            get { return _codigoSubordinacao; }
            set { _codigoSubordinacao = value; }
        }

        public string DescricaoSubordinacao
        {
            get { return _descricaoSubordinacao; }
            set { _descricaoSubordinacao = value; }
        }

        public string DescricaoObservacao
        {
            get { return _descricaoObservacao; }
            set { _descricaoObservacao = value; }
        }

        /// <summary>
        /// The property shares its name with its type, so inside this class a bare use of that name
        /// means the property, not the type.
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada
        {
            get { return _tipoAcaoRealizada; }
            set { _tipoAcaoRealizada = value; }
        }
        #endregion
    }
}
