/*
 * Holds ten report caption strings as plain get/set properties over private fields, with no logic.
 * One caption per attribute, such as Nome or Cpf, serves both sides of
 * ViewRelatorioRelacaoConjugal, whose values carry _a and _b suffixes. PessoaRelacionadaA and
 * PessoaRelacionadaB label the two sides.
 */
namespace Torvazo.Formularios.Apresentacao.Relatorios.Views.Referencia
{
    public class ViewRelatorioRelacaoConjugalLiterais
    {
        #region Minimizado - Campos
        private string _tituloRelatorio;
        private string _nome;
        private string _cpf;
        private string _razaoSocial;
        private string _cnpj;
        private string _cargo;
        private string _pessoaRelacionada_A;
        private string _pessoaRelacionada_B;
        private string _parentesco;
        private string _observacao;
        #endregion

        #region Minimizado - Propriedades
        public string TituloRelatorio
        {
            get { return _tituloRelatorio; }
            set { _tituloRelatorio = value; }
        }
        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
        public string Cpf
        {
            get { return _cpf; }
            set { _cpf = value; }
        }
        public string RazaoSocial
        {
            get { return _razaoSocial; }
            set { _razaoSocial = value; }
        }
        public string Cnpj
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }
        public string Cargo
        {
            get { return _cargo; }
            set { _cargo = value; }
        }
        /// <summary>
        /// Labels the side whose values sit in the _a properties of ViewRelatorioRelacaoConjugal;
        /// PessoaRelacionadaB does the same for the _b properties.
        /// </summary>
        public string PessoaRelacionadaA
        {
            get { return _pessoaRelacionada_A; }
            set { _pessoaRelacionada_A = value; }
        }
        public string PessoaRelacionadaB
        {
            get { return _pessoaRelacionada_B; }
            set { _pessoaRelacionada_B = value; }
        }

        public string Parentesco
        {
            get { return _parentesco; }
            set { _parentesco = value; }
        }
        /// <summary>
        /// Like every caption here, an unset value reads as null rather than an empty string.
        /// </summary>
        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }
        #endregion
    }
}
