/*
 * Checks financial statement values against text formulas. CalcularSomaColunas reads a formula
 * such as "C1+C2=C3" and adds up the ValorConta columns named on the left. It compares that sum
 * with the column named on the right. Along the way it writes the column names involved into the
 * instance fields nomesCollumn and colResultado. ObterFormulas loads the stored formula texts
 * through the data layer and joins them with '|'. CalcularEquacao evaluates a '|'-separated token
 * list strictly left to right and compares the result with an expected value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Transactions;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;

using Torvazo.Formularios.Utilidades;



namespace Torvazo.Formularios.Negocios
{
    public partial class InfoFinaDFinNegocios : NegociosBase
    {

        /// <summary>
        /// CalcularSomaColunas
        /// </summary>
        /// <param name="iFinanceirasEspelho"></param>
        /// <param name="formula"></param>
        /// <returns></returns>
        private bool CalcularSomaColunas(InfoFinaDFin iFinanceirasEspelho, string formula)
        {
            // A null row returns false before the formula is read, so nomesCollumn and
            // colResultado keep whatever values they already had.
            if (iFinanceirasEspelho == null)
                return false;

            bool valido = true;
            decimal resultCalc = 0;
            decimal resultReal = 0;
            string[] soma = formula.Split('=')[0].Split('+');
            this.colResultado = formula.Split('=')[1];

            foreach (string s in soma)
            {
                // Term names match regardless of case but are not trimmed, so "C1 " falls to
                // default. A repeated term is added twice and its name appended twice.
                switch (s.ToUpper())
                {
                    // Each recognised term adds its column value to the sum and appends the column
                    // name plus ", " to nomesCollumn. This method adds to that field without
                    // clearing it.
                    case "C1": this.nomesCollumn += "ValorConta1, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta1); break;
                    case "C2": this.nomesCollumn += "ValorConta2, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta2); break;
                    case "C3": this.nomesCollumn += "ValorConta3, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta3); break;
                    case "C4": this.nomesCollumn += "ValorConta4, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta4); break;
                    case "C5": this.nomesCollumn += "ValorConta5, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta5); break;
                    case "C6": this.nomesCollumn += "ValorConta6, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta6); break;
                    case "C7": this.nomesCollumn += "ValorConta7, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta7); break;
                    case "C8": this.nomesCollumn += "ValorConta8, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta8); break;
                    case "C9": this.nomesCollumn += "ValorConta9, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta9); break;
                    case "C10": this.nomesCollumn += "ValorConta10, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta10); break;
                    case "C11": this.nomesCollumn += "ValorConta11, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta11); break;
                    case "C12": this.nomesCollumn += "ValorConta12, "; resultCalc += Convert.ToDecimal(iFinanceirasEspelho.ValorConta12); break;
                    default: break;
                }
            }

            // Drops the trailing ", ", so "ValorConta1, ValorConta2, " becomes "ValorConta1,
            // ValorConta2".
            if (!String.IsNullOrEmpty(this.nomesCollumn) && (this.nomesCollumn.Length >= 2))
                this.nomesCollumn = this.nomesCollumn.Substring(0, this.nomesCollumn.Length - 2);

            // The right-hand column is resolved the same way. An unrecognised name leaves
            // resultReal at 0.
            switch (this.colResultado.ToUpper())
            {
                case "C1": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta1); break;
                case "C2": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta2); break;
                case "C3": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta3); break;
                case "C4": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta4); break;
                case "C5": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta5); break;
                case "C6": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta6); break;
                case "C7": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta7); break;
                case "C8": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta8); break;
                case "C9": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta9); break;
                case "C10": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta10); break;
                case "C11": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta11); break;
                case "C12": resultReal += Convert.ToDecimal(iFinanceirasEspelho.ValorConta12); break;
                default: break;
            }

            // Rewrites the right-hand name by dropping its first character, so "c10" becomes
            // "ValorConta10". Any other prefix letter is dropped the same way.
            this.colResultado = "ValorConta" + this.colResultado.Substring(1, (this.colResultado.Length - 1));

            // Exact decimal equality with no tolerance, so 10.00 against 10.001 fails.
            if (resultCalc != resultReal)
                valido = false;
           
            return valido;
        }









        /// <summary>
        /// ObterFormulas
        /// </summary>
        /// <param name="codigoTipoEmpresa"></param>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="codigoTipoDemonstracaoFinanceira"></param>
        /// <param name="numeroVersaoPlanoConta"></param>
        /// <param name="codigoTipoInformacaoFinanceira"></param>
        /// <returns></returns>
        public string ObterFormulas(int codigoTipoEmpresa, int codigoTipoDocumento, int codigoTipoDemonstracaoFinanceira, int numeroVersaoPlanoConta, int codigoTipoInformacaoFinanceira)
        {
            // Stays empty when the data layer returns null or no rows.
            string formulas = String.Empty;

            // The using block disposes the data-access object once the list has been read.
            using (ValidacaoPlanoContaDados validacaoDados = new ValidacaoPlanoContaDados(Database, ASSINATURA_VALIDACAO_DADOS))
            {
                IList<ValidacaoPlanoConta> listaFormulas = null;

                listaFormulas = validacaoDados.Listar(codigoTipoEmpresa, codigoTipoDocumento, codigoTipoDemonstracaoFinanceira, numeroVersaoPlanoConta, codigoTipoInformacaoFinanceira);

                if (listaFormulas != null && listaFormulas.Count > 0)
                {
                    foreach (ValidacaoPlanoConta v in listaFormulas)
                        formulas += (v.TextoFormulaValidacao + "|");

                    // Removes the final separator, so the formulas "C1+C2=C3" and "C4=C5" become
                    // "C1+C2=C3|C4=C5".
                    formulas = formulas.Substring(0, formulas.Length - 1);
                }
            }

            return formulas;
        }







        /// <summary>
        /// CalcularEquacao
        /// </summary>
        /// <param name="equacao"></param>
        /// <param name="resultado"></param>
        /// <returns></returns>
        private bool CalcularEquacao(string equacao, decimal resultado)
        {
            if (String.IsNullOrEmpty(equacao))
                return false;

            // Tokens are expected to alternate between number and operator, for example
            // "10|+|5|*|2".
            string[] split = equacao.Split('|');
            bool retorno = true;
            decimal resultCalc = 0;

            // A number counts directly only at index 0. Later numbers are consumed by the operator
            // before them. For "10|+|5|*|2" the result goes 10, then 15, then 30, with no operator
            // precedence.
            for (int i = 0; i < split.Length; i++)
            {
                // A token that Convert.ToDecimal cannot parse in the current culture throws, and
                // the catch then treats that token as an operator. If the first token is not
                // numeric, the result starts from 0.
                try
                {
                    decimal a = Convert.ToDecimal(split[i]);
                    if (i == 0)
                        resultCalc += a; 
                }
                catch (Exception)
                {
                    switch (split[i])
                    {
                        // Each operator reads the token after it. An operator in last position
                        // throws IndexOutOfRangeException from inside the catch, "/" followed by 0
                        // throws DivideByZeroException, and a non-numeric operand throws
                        // FormatException.
                        case "+": resultCalc += Convert.ToDecimal(split[i + 1]); break;
                        case "-": resultCalc -= Convert.ToDecimal(split[i + 1]); break;
                        case "/": resultCalc /= Convert.ToDecimal(split[i + 1]); break;
                        case "*": resultCalc *= Convert.ToDecimal(split[i + 1]); break;
                        // An unrecognised token is skipped without changing the running result.
                        default: break;
                    }
                }
            }

            // Exact decimal comparison against the expected value.
            if (resultCalc != resultado)
                retorno = false;

            return retorno;
        }
    }
}
