using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Negocios.Validacoes
{
    /// <summary>
    /// Static field checks shared by the form validators. Each catch block only rethrows, so any
    /// exception, such as a null string, reaches the caller.
    /// </summary>
    public abstract class ValidacaoFormularioBase
    {
        #region Validacao de Data

        /// <summary>
        /// Verifica se data deseja esta menor que data maxima e maior que a data minima
        /// </summary>
        /// <param name="dataParaValidacao">data Desejada</param>
        /// <param name="dataMinima">data minima</param>
        /// <param name="dataMaxima">data maxima</param>
        /// <returns><c>true</c> se a data desejada estiver no periodo; caso contrario, <c>false</c>.</returns>
        public static bool ValidarDataDentroPeriodo(DateTime dataParaValidacao, DateTime dataMinima, DateTime dataMaxima)
        {
            bool valor = false;

            try
            {
                // The upper bound is tested first. The lower bound is only tested when the upper
                // one passes, so both must hold for true.
                valor = ValidarDataDesejadaMenorOuIgualDataLimite(dataParaValidacao, dataMaxima);
                if (valor)
                {
                    valor = ValidarDataDesejadaMaiorOuIgualDataMinima(dataParaValidacao, dataMinima);
                }
            }
            catch (Exception ex)
            {
                valor = false;
                throw ex;
            }

            return valor;
        }

        /// <summary>
        /// Verifica se a Data de Minima for menor que a Data Desejada
        /// </summary>
        /// <param name="dataParaValidacao">data Desejada</param>
        /// <param name="dataMinima">data minima</param>
        /// <returns><c>true</c> se a data desejada esta dentro do limite; caso contrario, <c>false</c>.</returns>
        public static bool ValidarDataDesejadaMaiorOuIgualDataMinima(DateTime dataParaValidacao, DateTime dataMinima)
        {
            bool valor = false;

            try
            {
                // TimeSpan.Days truncates toward zero. A date 12 hours before the minimum gives
                // Days = 0 and still passes, so only whole days count.
                if (dataParaValidacao.Subtract(dataMinima).Days >= 0)
                {
                    valor = true;
                }
            }
            catch (Exception ex)
            {
                valor = false;
                throw ex;
            }

            return valor;
        }

        /// <summary>
        /// Verifica se tamanho da string excede o comprimento informado ou tem menos de 5 caracteres.
        /// </summary>
        /// <returns><c>true</c> se tamanho da string for maior que <c>tamanhoMax</c> ou menor que 5; caso contrario, <c>false</c>.</returns>
        public static bool ValidarComprimentoDeString(string stringDesejada, int tamanhoMax)
        {
            bool valor = false;

            try
            {
                if (stringDesejada.Length > tamanhoMax)
                {
                    valor = true;
                }

                if (stringDesejada.Length < 5)
                {
                    valor = true;
                }
            }
            catch (Exception ex)
            {
                valor = false;
                throw ex;
            }

            return valor;
        }

        /// <summary>
        /// Validar comprimento string, recebendo um valor minimo e outro máximo. 
        /// </summary>
        public static bool ValidarComprimentoDeString(string stringDesejada, int tamanhoMinimo, int tamanhoMaximo)
        {
            bool valor = false;
            try
            {
                // The lower bound is tested first. The length is compared to tamanhoMaximo only
                // when the length is at least tamanhoMinimo.
                valor = (stringDesejada.Length >= tamanhoMinimo);
                if (valor)
                {
                    valor = (stringDesejada.Length <= tamanhoMaximo);
                }
            }
            catch (Exception ex)
            {
                valor = false;
                throw ex;
            }
            return valor;
        }

        #endregion

        #region Validacao de Campos Percentuais
        /// <summary>
        /// Validacao de campos percentuais em formularios
        /// </summary>
        public static bool ValidarCampoValorPercentual(double valores)
        {
            bool valor = false;

            try
            {
                // Both ends are inclusive, so 0 and 100 pass. NaN fails both comparisons and
                // returns false.
                if (valores >= 0 && valores <= 100)
                {
                    valor = true;
                }
            }
            catch (Exception ex)
            {
                valor = false;
                throw ex;
            }

            return valor;
        }
        #endregion

        #region Validacao Campo Vazio ou Nulo
        /// <summary>
        /// Validacao de campos nulos
        /// </summary>
        public static bool ValidarCampoVazioOuNulo(string strCampo)
        {
            // Returns true when the field has content. Only null and "" fail, so whitespace-only
            // text passes.
            return (!string.IsNullOrEmpty(strCampo));
        }
        #endregion

        #region Validacao de Campos Inteiros
        public static bool ValidarValorInteiro(double valor)
        {
            // 2.0 gives true and 2.5 gives false. NaN and infinities leave NaN as the remainder
            // and return false.
            return (valor % 1 == 0);
        }

        /// <summary>
        ///  Verifica se o valor recebido Int/Float
        /// </summary>
        /// <param name="valor">Valor a checar</param>
        /// <returns><c>true</c> se o valor passado eh Int; caso contrario, <c>false</c>.</returns>
        public static bool ValidarValorInteiro(float valor)
        {
            return (valor % 1 == 0);
        }
        #endregion

         #region Validação de Datas

        /// <summary>
        /// Verifica se a data desejada eh data
        /// </summary>
        /// <returns><c>true</c> se o texto passado for uma data valida; caso contrario, <c>false</c>.</returns>
        public static bool ValidarDataValida(string DataValida)
        {
            bool valor = false;
            DateTime dttemp = DateTime.MinValue;

            // Parses with the current culture, so the same text can pass on one machine and fail
            // on another. A null argument throws at Trim.
            if (DateTime.TryParse(DataValida.Trim(), out dttemp))
            {
               valor = true;
            }

            return valor;
        }

        /// <summary>
        /// Verifica se data deseja esta menor que data limite
        /// </summary>
        public static bool ValidarDataDesejadaMenorOuIgualDataLimite(DateTime dataParaValidacao, DateTime dataLimite)
        {
            bool valor = false;

            try
            {
                // Truncated Days again: a date 23 hours after the limit gives Days = 0 and still
                // counts as within the limit.
                if(dataParaValidacao.Subtract(dataLimite).Days <= 0)
                {
                    valor = true;
                }
            }
            catch (Exception ex)
            {
                valor = false;
                throw ex;
            }

            return valor;
        }
        #endregion

        #region Validação Gerais do Sistema

        /// <summary>
        /// Validar Grid Vazia
        /// </summary>
        /// <param name="lsObjetos">Lista de Objeto</param>
        /// <returns>Retorna um valor bool</returns>
        public static bool ValidarGridVazia<T>(ICollection<T> lsObjetos)
        {
            // True means the list is empty. A null list throws.
            if (lsObjetos.Count == 0)
                return true;
            else
                return false;
        }
        #endregion
    }
}
