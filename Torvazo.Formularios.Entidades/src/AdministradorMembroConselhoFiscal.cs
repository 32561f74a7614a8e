/*
 * Holds one fiscal council member's record as a mutable, [Serializable] data object whose public
 * properties read and write private fields with no validation. Callers fill it either through the
 * parameterless constructor, which gives every field a non-null starting value, or through one of
 * three overloads taking 14, 17 or 18 arguments that are copied straight into the fields. The
 * overloads differ only in how many trailing fields they set, and any field an overload skips
 * keeps the runtime default, so a reference field such as the conviction list stays null.
 * Documento is marked XmlIgnore; the other properties carry no such attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Classe utilizada para retorno de Membros de Conselho Fiscal
    /// </summary>
    [Serializable]
    public class AdministradorMembroConselhoFiscal
    {
        #region Atributos

        /// <summary>
        /// Stored exactly as given; no constructor or setter derives or checks it, so 0 is both the
        /// default and a possible real value.
        /// </summary>
        private int _numero;
        /// <summary>
        /// Idade is kept apart from _dataNascimento and never computed from it, so the two can
        /// disagree; the 14-argument constructor sets Idade while leaving _dataNascimento at
        /// DateTime.MinValue.
        /// </summary>
        private int _idade;
        private string _descricaoProfissao;
        private string _descricaoOutroCargoFuncaoExercida;
        private string _descricaoCv;
        /// <summary>
        /// Only the parameterless constructor creates Pessoa and Documento instances; the overloads
        /// store whatever the caller passes, null included, so readers of PessoaMembro and
        /// Documento cannot assume a value there.
        /// </summary>
        private Pessoa _pessoaMembro;
        private Documento _documento;
        private int _codTipoOrgaoAdministracao;
        private int _codTipoOrgaoFuncaoExercida;
        private string _descricaoCargoFuncaoExercida;
        /// <summary>
        /// Election, inauguration and birth dates use DateTime.MinValue (new DateTime()) as their
        /// unset value, both in the parameterless constructor and when an overload leaves them out.
        /// </summary>
        private DateTime _dataEleicao;
        private DateTime _dataPosse;
        /// <summary>
        /// Term length is free text rather than a date span, so nothing here relates it to
        /// _dataEleicao or _dataPosse.
        /// </summary>
        private string _prazoMandato;
        /// <summary>
        /// Plain int code; no range or allowed set is checked on assignment.
        /// </summary>
        private int _codEleitoPeloControlador;
        private DateTime _dataNascimento;
        private int _qteMandatosConsecutivos;
        /// <summary>
        /// Decimal with no range check; the parameterless constructor sets 0, the same value the
        /// 14-argument overload leaves by default.
        /// </summary>
        private decimal _percParticipacaoReunioes;

        #region Utilizados para apresentação de condenações
        /// <summary>
        /// Only the parameterless and 18-argument constructors assign this list; after the 14- or
        /// 17-argument constructors it is null until a caller sets lstCondenacao.
        /// </summary>
        private List<Condenacao> _lstCondenacao;
        #endregion
        #endregion

        #region Propriedades

        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        public int Idade
        {
            get { return _idade; }
            set { _idade = value; }
        }

        public string DescricaoProfissao
        {
            get { return _descricaoProfissao; }
            set { _descricaoProfissao = value; }
        }

        public string DescricaoOutroCargoFuncaoExercida
        {
            get { return _descricaoOutroCargoFuncaoExercida; }
            set { _descricaoOutroCargoFuncaoExercida = value; }
        }

        public string DescricaoCv
        {
            get { return _descricaoCv; }
            set { _descricaoCv = value; }
        }

        public Pessoa PessoaMembro
        {
            get { return _pessoaMembro; }
            set { _pessoaMembro = value; }
        }

        /// <summary>
        /// XmlSerializer skips this property, so an instance read back from XML keeps the new
        /// Documento() built by the parameterless constructor instead of the written one. Binary
        /// serialization under [Serializable] works on fields and ignores this attribute, so
        /// _documento travels there.
        /// </summary>
        [XmlIgnore]
        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public int CodTipoOrgaoAdministracao
        {
            get { return _codTipoOrgaoAdministracao; }
            set { _codTipoOrgaoAdministracao = value; }
        }

        public int CodTipoOrgaoFuncaoExercida
        {
            get { return _codTipoOrgaoFuncaoExercida; }
            set { _codTipoOrgaoFuncaoExercida = value; }
        }

        public string DescricaoCargoFuncaoExercida
        {
            get { return _descricaoCargoFuncaoExercida; }
            set { _descricaoCargoFuncaoExercida = value; }
        }

        public DateTime DataEleicao
        {
            get { return _dataEleicao; }
            set { _dataEleicao = value; }
        }

        public DateTime DataPosse
        {
            get { return _dataPosse; }
            set { _dataPosse = value; }
        }

        public string PrazoMandato
        {
            get { return _prazoMandato; }
            set { _prazoMandato = value; }
        }

        public int CodEleitoPeloControlador
        {
            get { return _codEleitoPeloControlador; }
            set { _codEleitoPeloControlador = value; }
        }

        public DateTime DataNascimento
        {
            get { return _dataNascimento; }
            set { _dataNascimento = value; }
        }

        public int QteMandatosConsecutivos
        {
            get { return _qteMandatosConsecutivos; }
            set { _qteMandatosConsecutivos = value; }
        }

        public decimal PercParticipacaoReunioes
        {
            get { return _percParticipacaoReunioes; }
            set { _percParticipacaoReunioes = value; }
        }

        #region Utilizados para apresentação de condenações
        /// <summary>
        /// The lower-case name is also the element name XmlSerializer uses for this list. The
        /// setter keeps the caller's List instance itself, so later changes to that list show up
        /// here.
        /// </summary>
        public List<Condenacao> lstCondenacao
        {
            get { return _lstCondenacao; }
            set { _lstCondenacao = value; }
        }
        #endregion

        #endregion

        #region Construtoras

        /// <summary>
        /// Gives each field a defined start: empty strings, zero numbers, DateTime.MinValue dates,
        /// new Pessoa and Documento objects and an empty conviction list, so a freshly built
        /// instance returns no null from these properties. XmlSerializer also relies on this
        /// parameterless constructor when reading.
        /// </summary>
        public AdministradorMembroConselhoFiscal()
        {
            _numero = 0;
            _idade = 0;
            _descricaoProfissao = string.Empty;
            _descricaoOutroCargoFuncaoExercida = string.Empty;
            _descricaoCv = string.Empty;
            _pessoaMembro = new Pessoa();
            _documento = new Documento();
            _codTipoOrgaoAdministracao = 0;
            _codTipoOrgaoFuncaoExercida = 0;
            _descricaoCargoFuncaoExercida = string.Empty;
            _dataEleicao = new DateTime();
            _dataPosse = new DateTime();
            _prazoMandato = string.Empty;
            _codEleitoPeloControlador = 0;
            _dataNascimento = new DateTime();
            _qteMandatosConsecutivos = 0;
            // new decimal() is 0m, the same as assigning 0.
            _percParticipacaoReunioes = new decimal();
            // Goes through the property instead of the field; the setter only writes
            // _lstCondenacao, so the effect is identical.
            this.lstCondenacao = new List<Condenacao>();
        }
        /// <summary>
        /// Método construtor de administrador membro de conselho fiscal simples
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="idade"></param>
        /// <param name="descricaoProfissao"></param>
        /// <param name="descricaoOutroCargoFuncaoExercida"></param>
        /// <param name="descricaoCv"></param>
        /// <param name="pessoaMembro"></param>
        /// <param name="documento"></param>
        /// <param name="codTipoOrgaoAdministracao"></param>
        /// <param name="codTipoOrgaoFuncaoExercida"></param>
        /// <param name="descricaoCargoFuncaoExercida"></param>
        /// <param name="dataEleicao"></param>
        /// <param name="dataPosse"></param>
        /// <param name="prazoMandato"></param>
        /// <param name="codEleitoPeloControlador"></param>
        public AdministradorMembroConselhoFiscal(int numero, int idade, string descricaoProfissao, string descricaoOutroCargoFuncaoExercida, string descricaoCv, Pessoa pessoaMembro, Documento documento, int codTipoOrgaoAdministracao, int codTipoOrgaoFuncaoExercida, string descricaoCargoFuncaoExercida, DateTime dataEleicao, DateTime dataPosse, string prazoMandato, int codEleitoPeloControlador)
        {
            // Sets the first 14 fields only: _dataNascimento stays DateTime.MinValue,
            // _qteMandatosConsecutivos and _percParticipacaoReunioes stay 0, and _lstCondenacao
            // stays null. Arguments are stored as given, so null strings or objects pass through
            // unchanged.
            _numero = numero;
            _idade = idade;
            _descricaoProfissao = descricaoProfissao;
            _descricaoOutroCargoFuncaoExercida = descricaoOutroCargoFuncaoExercida;
            _descricaoCv = descricaoCv;
            _pessoaMembro = pessoaMembro;
            _documento = documento;
            _codTipoOrgaoAdministracao = codTipoOrgaoAdministracao;
            _codTipoOrgaoFuncaoExercida = codTipoOrgaoFuncaoExercida;
            _descricaoCargoFuncaoExercida = descricaoCargoFuncaoExercida;
            _dataEleicao = dataEleicao;
            _dataPosse = dataPosse;
            _prazoMandato = prazoMandato;
            _codEleitoPeloControlador = codEleitoPeloControlador;
        }

        /// <summary>
        /// Método construtor para administrador membro de conselho fiscal com informações adicionais
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="idade"></param>
        /// <param name="descricaoProfissao"></param>
        /// <param name="descricaoOutroCargoFuncaoExercida"></param>
        /// <param name="descricaoCv"></param>
        /// <param name="pessoaMembro"></param>
        /// <param name="documento"></param>
        /// <param name="codTipoOrgaoAdministracao"></param>
        /// <param name="codTipoOrgaoFuncaoExercida"></param>
        /// <param name="descricaoCargoFuncaoExercida"></param>
        /// <param name="dataEleicao"></param>
        /// <param name="dataPosse"></param>
        /// <param name="prazoMandato"></param>
        /// <param name="codEleitoPeloControlador"></param>
        /// <param name="dataNascimento"></param>
        /// <param name="numeroMandatos"></param>
        /// <param name="percentualReunioes"></param>
        public AdministradorMembroConselhoFiscal(int numero, int idade, string descricaoProfissao, string descricaoOutroCargoFuncaoExercida, string descricaoCv, Pessoa pessoaMembro, Documento documento, int codTipoOrgaoAdministracao, int codTipoOrgaoFuncaoExercida, string descricaoCargoFuncaoExercida, DateTime dataEleicao, DateTime dataPosse, string prazoMandato, int codEleitoPeloControlador, DateTime dataNascimento, int numeroMandatos, decimal percentualReunioes)
        {
            // Same assignments as the 14-argument overload plus birth date, consecutive-term count
            // and meeting percentage; the conviction list is still left null.
            _numero = numero;
            _idade = idade;
            _descricaoProfissao = descricaoProfissao;
            _descricaoOutroCargoFuncaoExercida = descricaoOutroCargoFuncaoExercida;
            _descricaoCv = descricaoCv;
            _pessoaMembro = pessoaMembro;
            _documento = documento;
            _codTipoOrgaoAdministracao = codTipoOrgaoAdministracao;
            _codTipoOrgaoFuncaoExercida = codTipoOrgaoFuncaoExercida;
            _descricaoCargoFuncaoExercida = descricaoCargoFuncaoExercida;
            _dataEleicao = dataEleicao;
            _dataPosse = dataPosse;
            _prazoMandato = prazoMandato;
            _codEleitoPeloControlador = codEleitoPeloControlador;
            _dataNascimento = dataNascimento;
            // The parameter numeroMandatos lands in _qteMandatosConsecutivos, read back through
            // QteMandatosConsecutivos.
            _qteMandatosConsecutivos = numeroMandatos;
            // Stored unchanged; the decimal is neither scaled nor bounded.
            _percParticipacaoReunioes = percentualReunioes;

        }

        /// <summary>
        /// Método construtor para administrador membro de conselho fiscal com condenações
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="idade"></param>
        /// <param name="descricaoProfissao"></param>
        /// <param name="descricaoOutroCargoFuncaoExercida"></param>
        /// <param name="descricaoCv"></param>
        /// <param name="pessoaMembro"></param>
        /// <param name="documento"></param>
        /// <param name="codTipoOrgaoAdministracao"></param>
        /// <param name="codTipoOrgaoFuncaoExercida"></param>
        /// <param name="descricaoCargoFuncaoExercida"></param>
        /// <param name="dataEleicao"></param>
        /// <param name="dataPosse"></param>
        /// <param name="prazoMandato"></param>
        /// <param name="codEleitoPeloControlador"></param>
        /// <param name="dataNascimento"></param>
        /// <param name="numeroMandatos"></param>
        /// <param name="percentualReunioes"></param>
        /// <param name="lstCondenacao"></param>
        public AdministradorMembroConselhoFiscal(int numero, int idade, string descricaoProfissao, string descricaoOutroCargoFuncaoExercida, string descricaoCv, Pessoa pessoaMembro, Documento documento, int codTipoOrgaoAdministracao, int codTipoOrgaoFuncaoExercida, string descricaoCargoFuncaoExercida, DateTime dataEleicao, DateTime dataPosse, string prazoMandato, int codEleitoPeloControlador, DateTime dataNascimento, int numeroMandatos, decimal percentualReunioes, List<Condenacao> lstCondenacao)
        {
            // Sets every field. The list argument is kept by reference, so the caller and this
            // object share one List<Condenacao>, and passing null leaves lstCondenacao null.
            _numero = numero;
            _idade = idade;
            _descricaoProfissao = descricaoProfissao;
            _descricaoOutroCargoFuncaoExercida = descricaoOutroCargoFuncaoExercida;
            _descricaoCv = descricaoCv;
            _pessoaMembro = pessoaMembro;
            _documento = documento;
            _codTipoOrgaoAdministracao = codTipoOrgaoAdministracao;
            _codTipoOrgaoFuncaoExercida = codTipoOrgaoFuncaoExercida;
            _descricaoCargoFuncaoExercida = descricaoCargoFuncaoExercida;
            _dataEleicao = dataEleicao;
            _dataPosse = dataPosse;
            _prazoMandato = prazoMandato;
            _codEleitoPeloControlador = codEleitoPeloControlador;
            _dataNascimento = dataNascimento;
            _qteMandatosConsecutivos = numeroMandatos;
            _percParticipacaoReunioes = percentualReunioes;
            this.lstCondenacao = lstCondenacao;
        }
        #endregion
    }
}
