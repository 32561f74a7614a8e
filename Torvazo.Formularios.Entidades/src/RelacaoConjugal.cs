/*
 * Links an administrator and the related person, together with the company (legal person) of each.
 * For one reference form it records the kinship code, its description, a sequence number, each
 * person's role and free-text notes. The parameterless constructor pre-builds all four Pessoa
 * objects with the fitting TipoPessoa, so callers fill their fields rather than creating them. The
 * class has no [Serializable] attribute. The XmlIgnore on FormularioReferencia keeps the form link
 * out of XmlSerializer output.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;
    using System.Xml.Serialization;
    
    public class RelacaoConjugal 
    {
        private FormularioReferencia _formularioReferencia;
        private Pessoa _pessoaAdministrador;
        private Pessoa _pessoaRelacaoConjugal;
        private Pessoa _pessoaEmpresaAdministrador;
        private Pessoa _pessoaEmpresaRelacaoConjugal;
        /// <summary>
        /// Numeric kinship code, paired with the text in _descRelacaoParentesco; nothing here keeps
        /// the two in step.
        /// </summary>
        private Int32 _relacaoParentesco;
        private String _descRelacaoParentesco;
        private Int32 _numParentesco;
        private String _funcaoAdministrador;
        private String _funcaoRelacaoConjugal;
        private String _observacoes;


        // Construtores
        #region Construtores
        public RelacaoConjugal()
        {
            // Each person slot gets its own instance: the two people as TipoPessoa.Fisica and the
            // two companies as TipoPessoa.Juridica. Sharing one Pessoa would make edits to one
            // slot show up in another.
            this._pessoaAdministrador = new Pessoa();
            this._pessoaAdministrador.TipoPessoa = TipoPessoa.Fisica;
            this._pessoaEmpresaAdministrador = new Pessoa();
            this._pessoaEmpresaAdministrador.TipoPessoa = TipoPessoa.Juridica;
            this._pessoaRelacaoConjugal = new Pessoa();
            this._pessoaRelacaoConjugal.TipoPessoa = TipoPessoa.Fisica;
            this._pessoaEmpresaRelacaoConjugal = new Pessoa();
            this._pessoaEmpresaRelacaoConjugal.TipoPessoa = TipoPessoa.Juridica;

            // The strings and the two numbers are left unset here, so they read as null and 0 on a
            // default instance.
            this._formularioReferencia = new FormularioReferencia();
        }

        /// <summary>
        /// Parameters come in a different order from the fields: NumParentesco first, then the
        /// kinship code and its text, then roles and notes, then the form and the four Pessoa
        /// objects. All are stored as given, and TipoPessoa is neither set nor checked.
        /// </summary>
        public RelacaoConjugal(Int32 NumParentesco, Int32 RelacaoParentesco, String DescRelacaoParentesco, String FuncaoAdministrador, String FuncaoRelacaoConjugal,String Observacoes,FormularioReferencia formularioReferencia,Pessoa pessoaAdministrador, Pessoa pessoaRelacaoConjugal,Pessoa pessoaEmpresaAdministrador,Pessoa pessoaEmpresaRelacaoConjugal)
        {
            this._numParentesco = NumParentesco;
            this._relacaoParentesco = RelacaoParentesco;
            this._descRelacaoParentesco = DescRelacaoParentesco;
            this._funcaoAdministrador = FuncaoAdministrador;
            this._funcaoRelacaoConjugal = FuncaoRelacaoConjugal;
            this._observacoes = Observacoes;
            this._formularioReferencia = formularioReferencia;
            this._pessoaAdministrador = pessoaAdministrador;
            this._pessoaRelacaoConjugal = pessoaRelacaoConjugal;
            this._pessoaEmpresaAdministrador = pessoaEmpresaAdministrador;
            this._pessoaEmpresaRelacaoConjugal = pessoaEmpresaRelacaoConjugal;
        }


        #endregion

        // Propriedades
        #region Propriedades

        [XmlIgnore]
        public FormularioReferencia FormularioReferencia
        {
            // Excluded from XML output by XmlIgnore; after XmlSerializer deserialization it holds
            // the FormularioReferencia made by the parameterless constructor.
            get { return this._formularioReferencia; }
            set { this._formularioReferencia = value; }
        }

        public Pessoa PessoaAdministrador
        {
            get { return this._pessoaAdministrador; }
            set { this._pessoaAdministrador = value; }
        }

        public Pessoa PessoaRelacaoConjugal
        {
            get { return this._pessoaRelacaoConjugal; }
            set { this._pessoaRelacaoConjugal = value; }
        }

        public Pessoa PessoaEmpresaAdministrador
        {
            get { return this._pessoaEmpresaAdministrador; }
            set { this._pessoaEmpresaAdministrador = value; }
        }

        public Pessoa PessoaEmpresaRelacaoConjugal
        {
            get { return this._pessoaEmpresaRelacaoConjugal; }
            set { this._pessoaEmpresaRelacaoConjugal = value; }
        }
    
        public Int32 RelacaoParentesco
        {
            get { return this._relacaoParentesco; }
            set { this._relacaoParentesco = value; }
        }

        public String DescRelacaoParentesco
        {
            get { return this._descRelacaoParentesco; }
            set { this._descRelacaoParentesco = value; }
        }

        public Int32 NumParentesco
        {
            get { return this._numParentesco; }
            set { this._numParentesco = value; }
        }

        public String FuncaoAdministrador
        {
            get { return this._funcaoAdministrador; }
            set { this._funcaoAdministrador = value; }
        }

        public String FuncaoRelacaoConjugal
        {
            get { return this._funcaoRelacaoConjugal; }
            set { this._funcaoRelacaoConjugal = value; }
        }

        public String Observacoes
        {
            get { return this._observacoes; }
            set { this._observacoes = value; }
        }
        #endregion
    }
}
