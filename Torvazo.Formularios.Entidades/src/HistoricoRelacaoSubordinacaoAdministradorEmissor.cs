/*
 * Records one subordination relationship between an administrator and another person for a given
 * document and fiscal year. It holds two Pessoa records with their role descriptions, a relation
 * type and a subordination code, each with its text, an observation, and a TipoAcaoRealizada
 * value. The default constructor gives every reference field a new object, every string
 * string.Empty, numeric fields 0 and the action SemAlteracao. The full constructor copies its
 * thirteen arguments into the fields.
 */
using System;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// SerializableAttribute covers runtime binary serialization. The XmlIgnore on Documento only
    /// affects XmlSerializer, so binary serialization still includes the document.
    /// </summary>
    [Serializable]
    public class HistoricoRelacaoSubordinacaoAdministradorEmissor
    {
        #region atributos

        private Documento _documento;
        /// <summary>
        /// Stored as a DatasExerciciosSociais even though the name says only fiscal year. Its
        /// default instance carries NumeroExercicioSocial -1 and DateTime.MinValue dates.
        /// </summary>
        private DatasExerciciosSociais _exercicioSocial;
        private int _numeroIdentificacaoRelacaoSubordinacao;
        private Pessoa _administradorCadastroPessoa;
        private string _descricaoCargoFuncaoAdministrador;
        private Pessoa _pessoaSubordinadaAdministradorCadastroPessoa;
        private string _descricaoCargoFuncaoPessoaSubordinada;
        /// <summary>
        /// This field and _codigoSubordinacao are Int64, but the full constructor accepts Int32
        /// codes that are widened implicitly. Values above Int32.MaxValue can only be set through
        /// the properties.
        /// </summary>
        private Int64 _codigoTipoRelacao;
        private string _descricaoTipoRelacao;
        private Int64 _codigoSubordinacao;
        private string _descricaoSubordinacao;
        private string _descricaoObservacao;
        private TipoAcaoRealizada _tipoAcaoRealizada;

        #endregion atributos

        #region construtores

        /// <summary>
        /// Construtor default.
        /// Cria novas instancias de todas as propriedades do objeto atual.
        /// </summary>
        public HistoricoRelacaoSubordinacaoAdministradorEmissor()
        {
            // The default constructor never leaves a reference or string field null, so code
            // reading a fresh instance needs no null checks.
            this._documento = new Documento();
            this._exercicioSocial = new DatasExerciciosSociais();
            this._numeroIdentificacaoRelacaoSubordinacao = 0;
            this._administradorCadastroPessoa = new Pessoa();
            this._descricaoCargoFuncaoAdministrador = string.Empty;
            this._pessoaSubordinadaAdministradorCadastroPessoa = new Pessoa();
            this._descricaoCargoFuncaoPessoaSubordinada = string.Empty;
            this._codigoTipoRelacao = 0;
            this._descricaoTipoRelacao = string.Empty;
            this._codigoSubordinacao = 0;
            this._descricaoSubordinacao = string.Empty;
            this._descricaoObservacao = string.Empty;
            // SemAlteracao is the starting action, so an instance built this way reports no change
            // until a caller sets another value.
            this._tipoAcaoRealizada = TipoAcaoRealizada.SemAlteracao;
        }

        /// <summary>
        /// Contrutor recebendo como parametro todas as propriedades
        /// 
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="exercicioSocial"></param>
        /// <param name="numeroIdentificacaoRelacaoSubordinacao"></param>
        /// <param name="administradorCadastroPessoa"></param>
        /// <param name="descricaoCargoFuncaoAdministrador"></param>
        /// <param name="pessoaSubordinadaAdministradorCadastroPessoa"></param>
        /// <param name="codigoTipoRelacao"></param>
        /// <param name="descricaoTipoRelacao"></param>
        /// <param name="codigoSubordinacao"></param>
        /// <param name="descricaoSubordinacao"></param>
        /// <param name="descricaoCargoFuncaoPessoaSubordinada"></param>
        /// <param name="descricaoObservacao"></param>
        /// <param name="tipoAcaoRealizada"></param>
        public HistoricoRelacaoSubordinacaoAdministradorEmissor(
            Documento documento,
            DatasExerciciosSociais exercicioSocial,
            Int32 numeroIdentificacaoRelacaoSubordinacao,
            Pessoa administradorCadastroPessoa,
            string descricaoCargoFuncaoAdministrador,
            Pessoa pessoaSubordinadaAdministradorCadastroPessoa,
            Int32 codigoTipoRelacao,
            string descricaoTipoRelacao,
            Int32 codigoSubordinacao,
            string descricaoSubordinacao,
            string descricaoCargoFuncaoPessoaSubordinada,
            string descricaoObservacao,
            TipoAcaoRealizada tipoAcaoRealizada)
        {
            // Arguments are stored unchecked. Parameter order differs from field order:
            // descricaoCargoFuncaoPessoaSubordinada is the eleventh argument, after
            // descricaoSubordinacao, not next to the subordinate Pessoa. Positional callers must
            // follow the signature.
            this._documento = documento;
            this._exercicioSocial = exercicioSocial;
            this._numeroIdentificacaoRelacaoSubordinacao = numeroIdentificacaoRelacaoSubordinacao;
            this._administradorCadastroPessoa = administradorCadastroPessoa;
            this._descricaoCargoFuncaoAdministrador = descricaoCargoFuncaoAdministrador;
            this._pessoaSubordinadaAdministradorCadastroPessoa = pessoaSubordinadaAdministradorCadastroPessoa;
            this._descricaoCargoFuncaoPessoaSubordinada = descricaoCargoFuncaoPessoaSubordinada;
            // An Int32 argument widens to the Int64 field with no loss, e.g. 7 becomes 7L.
            this._codigoTipoRelacao = codigoTipoRelacao;
            this._descricaoTipoRelacao = descricaoTipoRelacao;
            this._codigoSubordinacao = codigoSubordinacao;
            this._descricaoSubordinacao = descricaoSubordinacao;
            this._descricaoObservacao = descricaoObservacao;
            this._tipoAcaoRealizada = tipoAcaoRealizada;
        }

        #endregion

        #region propriedades

        /// <summary>
        /// XmlSerializer skips this property. After an XML round trip, Documento holds whatever the
        /// parameterless constructor created, a new Documento, not the original.
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            get
            {
                return this._documento;
            }
            set
            {
                this._documento = value;
            }
        }

        /// <summary>
        /// Reached by XML serialization, unlike Documento, so the fiscal-year data is written out.
        /// </summary>
        public DatasExerciciosSociais ExercicioSocial
        {
            get
            {
                return this._exercicioSocial;
            }
            set
            {
                this._exercicioSocial = value;
            }
        }

        public Int32 NumeroIdentificacaoRelacaoSubordinacao
        {
            get
            {
                return this._numeroIdentificacaoRelacaoSubordinacao;
            }
            set
            {
                this._numeroIdentificacaoRelacaoSubordinacao = value;
            }
        }

        public Pessoa AdministradorCadastroPessoa
        {
            get
            {
                return this._administradorCadastroPessoa;
            }
            set
            {
                this._administradorCadastroPessoa = value;
            }
        }

        public string DescricaoCargoFuncaoAdministrador
        {
            get
            {
                return this._descricaoCargoFuncaoAdministrador;
            }
            set
            {
                this._descricaoCargoFuncaoAdministrador = value;
            }
        }

        public Pessoa PessoaSubordinadaAdministradorCadastroPessoa
        {
            get
            {
                return this._pessoaSubordinadaAdministradorCadastroPessoa;
            }
            set
            {
                this._pessoaSubordinadaAdministradorCadastroPessoa = value;
            }
        }

        public string DescricaoCargoFuncaoPessoaSubordinada
        {
            get
            {
                return this._descricaoCargoFuncaoPessoaSubordinada;
            }
            set
            {
                this._descricaoCargoFuncaoPessoaSubordinada = value;
            }
        }

        public Int64 CodigoTipoRelacao
        {
            get
            {
                return this._codigoTipoRelacao;
            }
            set
            {
                this._codigoTipoRelacao = value;
            }
        }

        public string DescricaoTipoRelacao
        {
            get
            {
                return this._descricaoTipoRelacao;
            }
            set
            {
                this._descricaoTipoRelacao = value;
            }
        }

        public Int64 CodigoSubordinacao
        {
            get
            {
                return this._codigoSubordinacao;
            }
            set
            {
                this._codigoSubordinacao = value;
            }
        }

        public string DescricaoSubordinacao
        {
            get
            {
                return this._descricaoSubordinacao;
            }
            set
            {
                this._descricaoSubordinacao = value;
            }
        }

        public string DescricaoObservacao
        {
            get
            {
                return this._descricaoObservacao;
            }
            set
            {
                this._descricaoObservacao = value;
            }
        }

        /// <summary>
        /// Setting this does not touch any other field; callers decide what value goes with each
        /// change they make.
        /// </summary>
        public TipoAcaoRealizada TipoAcaoRealizada
        {
            get
            {
                return this._tipoAcaoRealizada;
            }

            set
            {
                this._tipoAcaoRealizada = value;
            }
        }

        #endregion propriedades
    }
}
