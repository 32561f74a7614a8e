/*
 * Extends the inherited RelacaoConjugal record with text for two people, side a and side b, each
 * with the same five string slots, plus an int register number. Every member is a plain get/set
 * with no logic, so the caller fills both sides. A single set of captions in
 * ViewRelatorioRelacaoConjugalLiterais labels both, with PessoaRelacionadaA and PessoaRelacionadaB
 * telling them apart.
 */
using Torvazo.Formularios.Entidades;


namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioRelacaoConjugal : RelacaoConjugal
    {
        #region Mininmizado - Campos
        private int _numeroRegistro;
        private string _nome_a;
        private string _cpf_a;
        private string _razaoSocial_a;
        private string _cnpj_a;
        private string _cargo_a;

        private string _nome_b;
        private string _cpf_b;
        private string _razaoSocial_b;
        private string _cnpj_b;
        private string _cargo_b;

        #endregion

        #region Minimizado - Propriedades

        /// <summary>
        /// Reads 0 until assigned; nothing here numbers rows automatically.
        /// </summary>
        public int NumeroRegistro
        {
            get { return _numeroRegistro; }
            set { _numeroRegistro = value; }
        }


        public string Nome_a
        {
            get { return _nome_a; }
            set { _nome_a = value; }
        }


        public string Cpf_a
        {
            get { return _cpf_a; }
            set { _cpf_a = value; }
        }


        public string RazaoSocial_a
        {
            get { return _razaoSocial_a; }
            set { _razaoSocial_a = value; }
        }


        public string Cnpj_a
        {
            get { return _cnpj_a; }
            set { _cnpj_a = value; }
        }


        public string Cargo_a
        {
            get { return _cargo_a; }
            set { _cargo_a = value; }
        }


        /// <summary>
        /// The _b members mirror the _a members one for one, so a new attribute has to be added on
        /// both sides to keep the two columns aligned.
        /// </summary>
        public string Nome_b
        {
            get { return _nome_b; }
            set { _nome_b = value; }
        }


        public string Cpf_b
        {
            get { return _cpf_b; }
            set { _cpf_b = value; }
        }

        public string RazaoSocial_b
        {
            get { return _razaoSocial_b; }
            set { _razaoSocial_b = value; }
        }


        public string Cnpj_b
        {
            get { return _cnpj_b; }
            set { _cnpj_b = value; }
        }

        public string Cargo_b
        {
            get { return _cargo_b; }
            set { _cargo_b = value; }
        }
        #endregion
    }
}
