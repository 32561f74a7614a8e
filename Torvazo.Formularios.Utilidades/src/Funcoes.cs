using System;
using System.Linq;
using System.Text;
using System.IO;

using System.Reflection;

using System.Text.RegularExpressions;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;

namespace Torvazo.Formularios.Utilidades
{
    public static class Funcoes
    {
        [DllImport("ole32.dll")]
        private static extern void CoFreeUnusedLibraries();

        /// <summary>
        /// Realiza a liberacao de areas da memoria utilizada pelos processos do sistema para ser reutilizadas.
        /// </summary>
        /// <remarks>
        /// Este metodo deve ser utilizado apenas quando a memoria esta sendo consumida em alto niveis por componentes do
        /// Office, pois, ele não garante a chamada para a função de Garbage Collection 
        /// </remarks>
        public static void LimparMemoria()
        {
            // CoFreeUnusedLibraries lets COM unload in-process server DLLs that no longer have
            // live objects. It does not release objects the caller still holds and does not run
            // the garbage collector.
            CoFreeUnusedLibraries();
        }

        /// <summary>
        /// Metodo que verifica se o codigo NORROVIO é valido
        /// </summary>
        /// <param name="tipoCodigoNorrovio">Tipo do codigo NORROVIO.</param>
        /// <param name="codigoNorrovio">Codigo NORROVIO.</param>
        /// <returns>True se codigo NORROVIO for valido.</returns>
        public static bool ValidarCodigoNorrovio(int tipoCodigoNorrovio, string codigoNorrovio)
        {
            bool retorno = false;

            try
            {
                // Types 97, 98 and 99 need only a non-empty code that is not all zeros once
                // left-padded to six. "0", "00" and "000000" all fail; any other non-empty text
                // passes, with no digit check.
                if (tipoCodigoNorrovio == 97
                    || tipoCodigoNorrovio == 98
                    || tipoCodigoNorrovio == 99)
                {
                    //Validar o campo Código NORROVIO funciona da mesma maneira para esses tipos de emissor.
                    if (string.IsNullOrEmpty(codigoNorrovio) || codigoNorrovio.PadLeft(6, '0').Equals("000000")) {
                        return false;
                    }
                    return true;
                }
                else if (tipoCodigoNorrovio == 4)
                {
                    // Type 4 only checks that the first five characters are "99999". A code
                    // shorter than five characters throws inside Substring, and the general catch
                    // turns that into false.
                    if (codigoNorrovio.Substring(0, 5) == "99999")
                    {
                        retorno = true;
                    }
                }
                else if (tipoCodigoNorrovio == 3)
                {
                    // Type 3 accepts 80004 to 999989 and then checks the digit. The digit check
                    // reads six characters, so a value in range must be written with six
                    // characters.
                    if (Int32.Parse(codigoNorrovio) >= 80004 && Int32.Parse(codigoNorrovio) <= 999989)
                    {
                        retorno = Funcoes.ValidarDigitoCodigoNorrovio(codigoNorrovio);
                    }
                    else
                    {
                        retorno = false;
                    }
                }
                else if (tipoCodigoNorrovio == 5)
                {

                    // Type 5 accepts 910000 to 999999 and then checks the digit, which reads six
                    // characters.
                    if (Int32.Parse(codigoNorrovio) >= 910000 && Int32.Parse(codigoNorrovio) <= 999999)
                    {
                        retorno = Funcoes.ValidarDigitoCodigoNorrovio(codigoNorrovio);
                    }
                    else
                    {
                        retorno = false;
                    }
                }
                else if (tipoCodigoNorrovio == 6)//informações Eventuais para Nova Securitizadora
                {
                    if (Int32.Parse(codigoNorrovio) > 900000)
                    {
                        // For type 6 the result of the digit check is inverted. A code above
                        // 900000 is accepted only when its last digit does not match the computed
                        // check digit.
                        retorno = Funcoes.ValidarDigitoCodigoNorrovio(codigoNorrovio);
                        if (retorno)
                        {
                            retorno = false;
                        }
                        else
                        {
                            retorno = true;
                        }
                    }
                    else
                    {
                        retorno = false;
                    }
                }
                else
                {
                    // Every other type accepts values below 910000 whose check digit matches.
                    // Anything at or above 910000 is rejected before the digit check.
                    if (Int32.Parse(codigoNorrovio) >= 910000)
                    {
                        retorno = false;
                    }
                    else
                    {
                        retorno = Funcoes.ValidarDigitoCodigoNorrovio(codigoNorrovio);
                    }
                }
            }
            catch (System.InvalidCastException)
            {
                // Only InvalidCastException is turned into this message. Int32.Parse failures
                // (FormatException, OverflowException) and the "CODIGO_NORROVIO_INVALIDO" exception
                // fall into the next catch and return false.
                throw new Exception("Código NORROVIO informado está com formato inválido!");
            }
            catch (Exception) {
                // A null code reaches this catch through NullReferenceException in every branch
                // except 97/98/99, so null yields false rather than an exception.
                retorno = false;
            }

            return retorno;
        }

        /// <summary>
        /// Metodo utilizado para retonar a tag do controle de interfaces
        /// </summary>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="codigoGrupo"></param>
        /// <param name="codigoQuadro"></param>
        /// <param name="ordemControle"></param>
        /// <returns></returns>
        public static string RetornarTagCampo(string codigoTipoDocumento,string codigoGrupo, string codigoQuadro,string ordemControle)
        {
            // Every "_0_" produced by joining the parts is collapsed to "_". Example:
            // ("10","0","5","3") gives "10_0_5_3" and then "10_5_3". Replace does not rescan what
            // it replaced, so "1_0_0_2" becomes "1_0_2".
            return (codigoTipoDocumento + "_" + codigoGrupo + "_" + codigoQuadro + "_" + ordemControle).Replace("_0_",
                "_");
        }

        /// <summary>
        /// Método que valida o dígito do Código Norrovio
        /// </summary>
        /// <param name="codigoNorrovio">Número referente ao NorrovioCode que contém no cadastro da Norrovio</param>
        /// <returns>Informa se o código informado é valido ou não</returns>
        public static bool ValidarDigitoCodigoNorrovio(string codigoNorrovio)
        {
            // "000000" is rejected with an exception and not with false. ValidarCodigoNorrovio catches
            // it and returns false, but direct callers must handle it. A string of only spaces
            // skips the check and returns false.
            if (codigoNorrovio == "000000") {
                throw new Exception("CODIGO_NORROVIO_INVALIDO");
            }
            bool numeroCodigoNorrovioValido = false;
            int numerosCd1 = 0;
            int numerosCd2 = 0;
            int numerosCd3 = 0;
            int numerosCd4 = 0;
            int numerosCd5 = 0;
            int numerosCd = 0;
            int validacao1 = 0;
            int validacaoCoId = 0;

            if (codigoNorrovio.Trim() != "")
            {
                try
                {
                    // At least six characters are required. A shorter code throws
                    // IndexOutOfRangeException when reaching for a missing position, and the catch
                    // below rethrows it. Any non-digit in the first six positions throws
                    // FormatException.
                    numerosCd1 = 6 * Convert.ToInt32(codigoNorrovio[0].ToString());
                    numerosCd2 = 5 * Convert.ToInt32(codigoNorrovio[1].ToString());
                    numerosCd3 = 4 * Convert.ToInt32(codigoNorrovio[2].ToString());
                    numerosCd4 = 3 * Convert.ToInt32(codigoNorrovio[3].ToString());
                    numerosCd5 = 2 * Convert.ToInt32(codigoNorrovio[4].ToString());

                    numerosCd = numerosCd1 + numerosCd2 + numerosCd3 + numerosCd4 + numerosCd5;

                    validacao1 = numerosCd % 11;

                    // A remainder of 0 or 1 gives check digit 0. Any other remainder r gives 11 -
                    // r, so the digit is always between 0 and 9.
                    if (validacao1 < 2)
                    {
                        validacaoCoId = 0;
                    }
                    else
                    {
                        validacaoCoId = 11 - validacao1;
                    }

                    // The check digit is the sixth character. Weights 6,5,4,3,2 apply to the first
                    // five digits. Example "123455": 6*1+5*2+4*3+3*4+2*5 = 50, 50 % 11 = 6, 11 - 6
                    // = 5, which matches the last digit, so it is valid.
                    if (validacaoCoId == Convert.ToInt32(codigoNorrovio[5].ToString()))
                    {
                        numeroCodigoNorrovioValido = true;
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return numeroCodigoNorrovioValido;
        }

        /// <summary>
        /// Metodo utilizado para a validacao de um CPF
        /// </summary>
        /// <param name="valor">String contendo o CPF a ser validado.(somente os numeros).</param>
        /// <returns>Se o CPF e valido ou não</returns>
        public static bool ValidarCpf(string valor)
        {

            /* Verifica se o CPF nao e vazio */
            if (valor.Trim() == "") return false;

            /* Verifica se o CPF nao e igual a zero */
            if (Convert.ToInt64(valor) == 0) return false;

            string cpf = valor;
            int d1, d2;
            int digito1 = 0;
            string nDigResult = "";
            string nDigVerific = "";
            int[] multiplicador1 = new int[9] { 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            int[] multiplicador2 = new int[10] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            int[] numero = new int[11];

            // The length is measured on the trimmed value, but the digits are read from the
            // untrimmed one. Surrounding spaces can shift the positions read and make the digit
            // parse fail, which returns false.
            if (cpf.Trim().Length != 11) return false;

            try
            {
                numero[0] = Convert.ToInt32(cpf.Substring(0, 1));
                numero[1] = Convert.ToInt32(cpf.Substring(1, 1));
                numero[2] = Convert.ToInt32(cpf.Substring(2, 1));
                numero[3] = Convert.ToInt32(cpf.Substring(3, 1));
                numero[4] = Convert.ToInt32(cpf.Substring(4, 1));
                numero[5] = Convert.ToInt32(cpf.Substring(5, 1));
                numero[6] = Convert.ToInt32(cpf.Substring(6, 1));
                numero[7] = Convert.ToInt32(cpf.Substring(7, 1));
                numero[8] = Convert.ToInt32(cpf.Substring(8, 1));
                numero[9] = Convert.ToInt32(cpf.Substring(9, 1));
                numero[10] = Convert.ToInt32(cpf.Substring(10, 1));

                // The first check digit uses weights 10 down to 2 on digits 0 to 8. The second
                // uses 11 down to 2 on digits 0 to 9. A remainder of 0 or 1 gives 0; otherwise the
                // digit is 11 minus the remainder.
                for (int i = 0; i <= multiplicador1.GetUpperBound(0); i++)
                    digito1 = digito1 + multiplicador1[i] * Convert.ToInt32(numero[i]);

                d1 = digito1 % 11;
                if (d1 == 1 || d1 == 0)
                    d1 = 0;
                else
                    d1 = 11 - d1;

                digito1 = 0;

                for (int i = 0; i <= multiplicador2.GetUpperBound(0); i++)
                    digito1 = digito1 + multiplicador2[i] * Convert.ToInt32(numero[i]);

                int resto = digito1 % 11;
                if (resto == 1 || resto == 0)
                    d2 = 0;
                else
                    d2 = 11 - resto;

                // Example "11144477735": the first sum is 162, 162 % 11 = 8, giving d1 = 3. The
                // second sum is 204, 204 % 11 = 6, giving d2 = 5. "35" matches the last two
                // digits, so it is valid.
                nDigVerific = Convert.ToString(d1) + Convert.ToString(d2);
                nDigResult = Convert.ToString(numero[9]) + Convert.ToString(numero[10]);

                if (nDigVerific == nDigResult)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Metodo utilizado para a validacao de um CNPJ
        /// </summary>
        /// <param name="cnpj">Numero do CNPJ.(somente os numeros).</param>
        /// <returns>Se o CNPJ e valido ou não</returns>
        public static bool ValidarCnpj(string cnpj)
        {
            if (cnpj == "00000000000000")
            {
                return false;
            }
            else if (cnpj.Trim().Length < 14)
            {
                // metodo que valida o tamanho do cnpj
                return false;
            }

            bool cnpjValido = false;

            int[] dig = new int[14];
            int[] soma = new int[2];
            int[] vResult = new int[2];
            bool[] checkOk = new bool[2];
            int i = 0;
            string strMult = String.Empty;

            cnpj = cnpj.Replace(".", "");
            cnpj = cnpj.Replace("/", "");
            cnpj = cnpj.Replace("-", "");

            strMult = "6543298765432";
            soma[0] = 0;
            soma[1] = 0;
            vResult[0] = 0;
            vResult[1] = 0;
            checkOk[0] = false;
            checkOk[1] = false;

            try
            {

                // Only the first 14 characters after cleaning are read, so extra trailing
                // characters are ignored. Fewer than 14 digits after cleaning, or any non-digit,
                // throws, and the catch rethrows it.
                for (i = 0; i < 14; i++)
                {
                    dig[i] = int.Parse(cnpj.Substring(i, 1));

                    if (i <= 11)
                    {
                        // The first check digit uses strMult from position 1, giving weights
                        // 5,4,3,2,9,8,7,6,5,4,3,2 over digits 0 to 11. The second uses position 0,
                        // giving 6,5,4,3,2,9,8,7,6,5,4,3,2 over digits 0 to 12, including the
                        // first check digit.
                        soma[0] = soma[0] + (dig[i] * int.Parse(strMult.Substring(i + 1, 1)));
                    }

                    if (i <= 12)
                    {
                        soma[1] = soma[1] + (dig[i] * int.Parse(strMult.Substring(i, 1)));
                    }
                }

                for (i = 0; i < 2; i++)
                {
                    // Remainder 0 or 1 means the check digit must be 0; otherwise it must be 11 -
                    // r. Example "11222333000181": first sum 102, 102 % 11 = 3, 11 - 3 = 8. Second
                    // sum 120, 120 % 11 = 10, 11 - 10 = 1. The last two digits are 8 and 1, so the
                    // CNPJ is valid.
                    vResult[i] = soma[i] % 11;

                    if ((vResult[i] == 0) || (vResult[i] == 1))
                    {
                        checkOk[i] = (dig[12 + i] == 0);
                    }
                    else
                    {
                        checkOk[i] = (dig[12 + i] == (11 - vResult[i]));
                    }
                }

                cnpjValido = checkOk[0] && checkOk[1];
            }
            catch
            {
                throw;
            }

            return cnpjValido;
        }

        /// <summary>
        /// Método que valida datas de 10 digitos no formato yyyy-MM-dd.
        /// </summary>
        /// <param name="data">Data a ser validada.</param>
        /// <param name="permiteVazio">true = permite deixar o TextBox vazio.</param>
        /// <returns>false para textBox vazio ou com valor inválido.</returns>
        public static bool ValidarData(string data, bool permiteVazio)
        {

            data = data.Trim();
            if (!permiteVazio && string.IsNullOrEmpty(data))
            {
                return false;
            }
            else if (permiteVazio && string.IsNullOrEmpty(data))
            {
                return true;
            }
            else
            {
                if (!string.IsNullOrEmpty(data))
                {
                    //Valida data completa do formato yyyy-MM-dd
                    if (data.Length != 10)
                    {
                        return false;
                    }

                    // The full pattern accepts years 1900 to 2099 only. 29 February passes only
                    // for years whose last two digits fit the leap-year alternation. Days 29 and
                    // 30 are allowed outside February, and day 31 only in 01, 03, 05, 07, 08, 10
                    // and 12.
                    Regex obRegExp =
                        new Regex(@"^((((19|20)(([02468][048])|([13579][26]))-02-29))|((20[0-9][0-9])|(19[0-9][0-9]))-((((0[1-9])|(1[0-2]))-((0[1-9])|(1\d)|(2[0-8])))|((((0[13578])|(1[02]))-31)|(((0[1,3-9])|(1[0-2]))-(29|30)))))$",
                                  RegexOptions.CultureInvariant);

                    if (!obRegExp.IsMatch(data))
                    {
                        return false;
                    }
                }
                return true;

            }

        }

        /// <summary>
        /// Método que valida o padrão de hora.
        /// </summary>
        /// <param name="hora"></param>
        /// <returns></returns>
        public static bool ValidarHora(string hora)
        {
            // The pattern is not anchored, so any substring match counts. "123:45" passes because
            // it contains "23:45", while "9:30" fails for lack of two hour digits.
            System.Text.RegularExpressions.Regex regExp = new System.Text.RegularExpressions.Regex("([0-1][0-9]|2[0-3]):[0-5][0-9]");

            System.Text.RegularExpressions.Match erroValidacao = regExp.Match(hora);

            return erroValidacao.Success;
        }

        /// <summary>
        /// Metodo utilizado para validar o Mês e Ano separados por "/". 
        /// </summary>
        /// <param name="pMesAno">Mês e Ano a ser validado</param>
        /// <returns>Retorna T (true), quando o Mês e Ano foi informado corretamente, caso contrário retorna F (false).</returns>
        public static bool ValidarMesAno(string pMesAno)
        {

            // This pattern is also unanchored and needs two-digit months 01 to 12 and years 1900
            // to 2999. "03/2021" passes and "3/2021" fails; extra text around a match is accepted.
            System.Text.RegularExpressions.Regex regExp = new System.Text.RegularExpressions.Regex("(((0[123456789]|10|11|12)([/])(([1][9][0-9][0-9])|([2][0-9][0-9][0-9]))))");

            System.Text.RegularExpressions.Match erroMesAno = regExp.Match(pMesAno);

            return erroMesAno.Success;
        }

        /// <summary>
        /// Metodo utilizado para buscar o primeiro Arquivo de uma determinada pasta.
        /// </summary>
        /// <param name="pasta">Local da Pasta que contém o arquivo.</param>
        /// <returns>Nome do Arquivo.</returns>
        public static string BuscarArquivoEmPasta(string pasta)
        {
            // The folder listing is not sorted here, so "first" is whatever GetFiles returns
            // first. An empty folder throws IndexOutOfRangeException, and a missing folder throws
            // DirectoryNotFoundException.
            DirectoryInfo diretorio = new DirectoryInfo(pasta);
            FileInfo[] arquivos = diretorio.GetFiles();

            return arquivos[0].Name;
        }

        /// <summary>
        /// Metodo utilizado para buscar o primeiro Arquivo com base em sua extensão em uma determinada pasta.
        /// </summary>
        /// <param name="pasta">Local da Pasta que contém o arquivo.</param>
        /// <param name="extensao">Extensão do Arquivo.</param>
        /// <returns>Nome do Arquivo.</returns>
        public static string BuscarArquivoEmPasta(string pasta, string extensao)
        {
            string arquivo = string.Empty;
            DirectoryInfo diretorio = new DirectoryInfo(pasta);
            FileInfo[] arquivos = diretorio.GetFiles();

           string[] nomeSplit;
           
           foreach (FileInfo f in arquivos)
               {
                   // The extension is the text after the last dot, compared case-insensitively and
                   // trimmed. A file with no dot is compared by its whole name. When nothing
                   // matches, an empty string is returned.
                   nomeSplit = f.Name.Split('.');
                   if (nomeSplit[nomeSplit.Length - 1].ToUpper().Trim() == extensao.ToUpper().Trim())
                   {
                       arquivo = f.Name.Trim();
                       break;  
                   }
               }
            return arquivo;
        }

        /// <summary>
        /// Metodo utilizado para buscar o primeiro Arquivo com base em sua extensão em uma determinada pasta.
        /// </summary>
        /// <param name="pasta">Local da Pasta que contém o arquivo.</param>
        /// <param name="extensao">Extensão do Arquivo.</param>
        /// <returns>Nome do Arquivo.</returns>
        public static string BuscarArquivoPelaExtensao(string pasta, string extensao)
        {
            string arquivo = string.Empty;
            DirectoryInfo diretorio = new DirectoryInfo(pasta);
            FileInfo[] arquivos = diretorio.GetFiles();

            string[] nomeSplit;

            foreach (FileInfo f in arquivos)
            {
                nomeSplit = f.Name.Split('.');
                if (nomeSplit[nomeSplit.Length - 1].ToUpper().Trim() == extensao.ToUpper().Trim())
                {
                    arquivo = f.Name.Trim();
                    break;
                }
            }
            return arquivo;
        }

        /// <summary>
        /// Metodo utilizado trocar a extensão do arquivo.
        /// </summary>
        /// <param name="Arquivo">Arquivo com seu atual caminho completo.</param>
        /// <param name="NovaExtensao">Extensão do arquivo Ex: "txt".</param>
        /// <returns>Arquivo com sua nova extensão.</returns>
        public static string TrocarExtensao(this string Arquivo, string NovaExtensao)
        {
            string NomeArquivo = "";
            string[] arqSeparados;

            // Every segment before the last dot is kept, each trimmed, and rejoined with dots.
            // Only the final segment is replaced. Example ("C:\a.b\x.txt","pdf") gives
            // "C:\a.b\x.pdf", and ("x.txt","") gives "x".
            arqSeparados = Arquivo.Trim().Split(Convert.ToChar("."));

            for (int cont = 0; cont < arqSeparados.Length - 1; cont++)
            {
                NomeArquivo = NomeArquivo.Trim() + arqSeparados[cont].Trim() + ".";
            }

            if (NovaExtensao.Trim() != "")
            {
                NomeArquivo = NomeArquivo.Trim() + NovaExtensao.Trim();
            }
            else
            {
                // An empty new extension removes the trailing dot added in the loop. A name with
                // no dot leaves nothing to trim, and Substring throws ArgumentOutOfRangeException
                // here.
                NomeArquivo = NomeArquivo.Trim().Substring(0, NomeArquivo.Trim().Length - 1);
            }

            return NomeArquivo.Trim();
        }

        /// <summary>
        /// Metodo utilizado para Extrair o Nome do Arquivo
        /// e o pasta onde ele reside
        /// </summary>
        /// <param name="caminhoCompletoArquivo">Local do arquivo 'D:\xmlASerLido\xml.xml'.</param>
        /// <returns>Primeira Posição do vetor esta a pasta, segunda o nome do arquivo</returns>
        public static string[] SepararNomePastaNomeArquivo(string caminhoCompletoArquivo)
        {
            string[] saida = new string[2];
            string[] strSeparador;

            strSeparador = caminhoCompletoArquivo.Trim().Split(Convert.ToChar("\\"), Path.DirectorySeparatorChar);
            saida[0] = string.Empty;
            saida[1] = string.Empty;

            // Every segment before the last backslash (or the system's separator) is rejoined with
            // backslashes. "D:\x\y.xml" gives "D:\x\" and "y.xml". A path with no separator gives an
            // empty folder and the whole string as the name.
            for (int cont = 0; cont < strSeparador.Length - 1; cont++)
            {
                saida[0] = saida[0].Trim() + strSeparador[cont].Trim() + "\\";
            }

            saida[1] = strSeparador[strSeparador.Length - 1];

            return saida;
        }

        /// <summary>
        /// Metodo utilizado para Formatar o nome da pasta.
        /// </summary>
        /// <param name="NomePasta"></param>
        /// <returns>Caminho da pasta</returns>
        public static string ArrumarNomePasta(string NomePasta)
        {
            string NomeOk = NomePasta.Trim();

            // An empty or all-space name throws here, because Substring starts at index -1.
            if (NomeOk.Trim().Substring(NomeOk.Trim().Length - 1, 1) != "\\")
            {
                NomeOk = NomeOk.Trim() + "\\";
            }

            return NomeOk.Trim();
        }

        /// <summary>
        /// Metodo utilizado para Formatar o NumeroDocumento adicionando/removendo os traços e barras
        /// </summary>
        /// <param name="numeroDocumento"></param>
        /// <returns>FormatarCpfCnpj</returns>
        public static string FormataCpfCnpj(this string numeroDocumento)
        {
            // Eleven characters are masked as CPF ("11144477735" becomes "111.444.777-35"), and
            // fourteen as CNPJ ("11222333000181" becomes "11.222.333/0001-81"). Any other length
            // is returned trimmed and unchanged.
            if (numeroDocumento.Trim().Length == 11)
            {
                return numeroDocumento.Trim().Substring(0, 3) + "." +
                       numeroDocumento.Trim().Substring(3, 3) + "." +
                       numeroDocumento.Trim().Substring(6, 3) + "-" +
                       numeroDocumento.Trim().Substring(9, 2);
            }
            else if (numeroDocumento.Trim().Length == 14)
            {
                return numeroDocumento.Trim().Substring(0, 2) + "." +
                       numeroDocumento.Trim().Substring(2, 3) + "." +
                       numeroDocumento.Trim().Substring(5, 3) + "/" +
                       numeroDocumento.Trim().Substring(8, 4) + "-" +
                       numeroDocumento.Trim().Substring(12, 2);
            }
            else
            {
                return numeroDocumento.Trim();
            }
        }

        /// <summary>
        /// Metodo utilizado para remover do NumeroDocumento os traços e barras                     
        /// </summary>
        /// <param name="numeroDocumento"></param>
        /// <returns>FormatarCpfCnpj</returns>
        public static string RetirarFormatoCpfCnpj(string numeroDocumento)
        {
            // Dots, hyphens and slashes are removed anywhere in the string, not just in mask
            // positions.
            return numeroDocumento.Replace(".", "").Replace("-", "").Replace("/", "").Trim();
        }

        /// <summary>
        /// Método que coloca um hífen no cep retornado.
        /// </summary>
        /// <param name="cep"></param>
        /// <returns></returns>
        public static string FormataCep(string cep)
        {

            string cepRetorno = cep.Trim();

            // The length test uses the trimmed value, but the split uses the original. "01310100"
            // becomes "01310-100". Surrounding spaces move the hyphen.
            if (cep.Trim().Length > 6)
            {
                cepRetorno = string.Copy(cep.Substring(0, 5)) + "-" +
                             string.Copy(cep.Substring(5, cep.Length - 5));
            }

            return cepRetorno;

        }

        /// <summary>
        /// Este método coloca um hífen no telefone retornado.
        /// </summary>
        /// <param name="telefone"></param>
        /// <returns></returns>
        public static string FormataTelefone(string telefone)
        {
            string telefoneRetorno = telefone.Trim();

            // A number longer than five characters gets a hyphen after the fourth. "12345678"
            // becomes "1234-5678", and "912345678" becomes "9123-45678".
            if (telefone.Trim().Length > 5)
            {
                telefoneRetorno = string.Copy(telefone.Substring(0, 4)) + "-" +
                                  string.Copy(telefone.Substring(4, telefone.Length - 4));
            }
            return telefoneRetorno;
        }

        /// <summary>
        /// Formata Código Norrovio.
        /// </summary>
        /// <param name="codigoNorrovio"></param>
        /// <returns></returns>
        public static string FormataCodigoNorrovio(string codigoNorrovio)
        {
            // Only six-character codes get the hyphen before the check digit, as in "123455"
            // becoming "12345-5". Other lengths are returned as they are.
            if (codigoNorrovio.Length == 6)
            {
                return codigoNorrovio.Substring(0, 5) + "-" + codigoNorrovio.Substring(5, 1);
            }
            else
                return codigoNorrovio;
        }

        public static string FormatarMascaraData(this string valor, CultureInfo cultura)
        {
            string data = string.Empty;
            int pos = valor.IndexOf(' ');
            if (pos > 0)
            {
                valor = valor.Substring(0, pos);
            }
            // Char.Parse needs the culture's date separator to be exactly one character, or it
            // throws. Single-digit parts get a leading zero, and a time after the first space is
            // dropped. Under pt-BR "1/2/2020 00:00:00" becomes "01/02/2020". An empty string ends
            // as "".
            char separador = Char.Parse(cultura.DateTimeFormat.DateSeparator);
            string[] sdt = valor.Split(separador);

            for (int i = 0; i < sdt.Length; i++)
            {
                if (sdt[i].Length == 1)
                {
                    sdt[i] = "0" + sdt[i];
                }
                data += sdt[i] + cultura.DateTimeFormat.DateSeparator ;
            }
            return data.Substring(0, data.Length - 1);
        }


        /// <summary>
        /// Método que insere os separadores de milhares e decimais em campos numéricos.
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static string FormatarMilharesCampoNumerico(this string Text)
        {
            //Passa um valor padrão, caso deseje-se utilizar CultureInfo CurrentCulture, passar CurrentCulture.
            float valorReferencia = 0;

            //Efetua a separação dos seperadores, com base no CultureInfo CurrentCulture passado no float.
            string auxGetSeparador = valorReferencia.ToString("0.00").Replace("0", "");

            //Limpa os caracteres passados.
            char separadorInteiro = '.';
            char separadorDecimal = ',';

            //Efetua a validacao, segundo a cultura atual do sistema.
            //PT & SP = segundo o sistema = (1.234.567,89) , porem a mascara a nivel de form precisa ser de (1.0)
            //USA = segundo o sistema = (1,234.56) , porem a mascara a nivel de form precisa ser de (1.0)
            if (auxGetSeparador == ".")
            {
                //Cultura USA
                separadorInteiro = ',';
                separadorDecimal = '.';

            }
            else
            {
                //Cultura PT & SP
                separadorInteiro = '.';
                separadorDecimal = ',';
            }

            //Declara variaveis genericas.
            string anexoValInteiro = "";
            string anexoValDecimal = "";
            bool sinalNegativo = false;

            //Inicia metodo para formatar.
            if (!string.IsNullOrEmpty(Text)) //Precisa estar preenchido.
            {
                // Every hyphen in the text is removed, not just a leading one, and a single minus
                // is put back in front at the end. "12-34" therefore comes back as "-1234"
                // (regrouped if long enough).
                if (Text.IndexOf("-") >= 0) //Quando for negativo, retira e anexa depois.
                {
                    Text = Text.Replace("-", ""); //Retira para poder formatar.
                    sinalNegativo = true; //Indica que a var posteriormente deverá receber o (-)
                }

                // Split always returns at least one element, so this test is always true. Text
                // with two or more decimal separators keeps only the part before the first one and
                // drops the rest.
                if (Text.Split(separadorDecimal).Length != 0) //Efetua o Split, caso seja diferente de 0 indica que possui valor deferente de (.) 
                {
                    if (Text.Split(separadorDecimal).Length == 2) //Quando for 2 possui decimais, anexa para o anexoValDecimal
                    {
                        anexoValInteiro = Text.Split(separadorDecimal)[0].ToString();
                        anexoValDecimal = Text.Split(separadorDecimal)[1].ToString();
                    }
                    else //Quando for distinto de 2, não possui decimais, anexa para o anexoValInteiro
                    {
                        anexoValInteiro = Text.Split(separadorDecimal)[0].ToString();
                        anexoValDecimal = "";
                    }

                    //Limpa... Retira da string, para poder formatar corretamente.
                    anexoValInteiro = anexoValInteiro.Replace(separadorInteiro.ToString(), "");

                    //Formata parte inteira do valor recebido
                    string textRetorno = "";
                    // Only integer parts longer than three digits are regrouped. Anything shorter
                    // is returned as received, with its sign restored below.
                    if (anexoValInteiro.Length > 3)
                    {
                        int count = 1;
                        for (int i = anexoValInteiro.Length; i > 0; i--)
                        {
                            // Walking from the right, the separator is put in front of every
                            // fourth character, giving groups of three. Example "1234567" becomes
                            // "1.234.567" under a comma-decimal culture, and "1234567,89" becomes
                            // "1.234.567,89".
                            if (count == 4)
                            {
                                textRetorno = anexoValInteiro[i - 1] + separadorInteiro.ToString() + textRetorno;
                                count = 1;
                            }
                            else
                            {
                                textRetorno = anexoValInteiro[i - 1] + textRetorno;
                            }

                            count++;
                        }

                        //Apos formatar os milhar, passa a formatação finalizada diretamente para o text que será retornado.


                        anexoValInteiro = textRetorno;
                        if (anexoValDecimal == "")
                        {
                            Text = anexoValInteiro;
                        }
                        else
                        {
                            Text = anexoValInteiro + separadorDecimal.ToString() + anexoValDecimal;
                        }
                    }
                }

            }

            if (sinalNegativo) //Anexa sinal negativo na formatação acima
            {
                Text = "-" + Text;
            }
            return Text;
        }


        /// <summary>
        /// Método que insere os separadores de milhares e decimais em campos numéricos.
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static string FormatarMilharesCampoNumericoGenerico(string Text)
        {
            //Passa um valor padrão, caso deseje-se utilizar CultureInfo CurrentCulture, passar CurrentCulture.
            float valorReferencia = 0;

            //Efetua a separação dos seperadores, com base no CultureInfo CurrentCulture passado no float.
            string auxGetSeparador = valorReferencia.ToString("0.00").Replace("0", "");

            //Limpa os caracteres passados.
            char separadorInteiro = '.';
            char separadorDecimal = ',';

            //Efetua a validacao, segundo a cultura atual do sistema.
            //PT & SP = segundo o sistema = (1.234.567,89) , porem a mascara a nivel de form precisa ser de (1.0)
            //USA = segundo o sistema = (1,234.56) , porem a mascara a nivel de form precisa ser de (1.0)
            if (auxGetSeparador == ".")
            {
                //Cultura USA
                separadorInteiro = ',';
                separadorDecimal = '.';

            }
            else
            {
                //Cultura PT & SP
                separadorInteiro = '.';
                separadorDecimal = ',';
            }

            //Declara variaveis genericas.
            string anexoValInteiro = "";
            string anexoValDecimal = "";
            bool sinalNegativo = false;

            //Inicia metodo para formatar.
            if (!string.IsNullOrEmpty(Text)) //Precisa estar preenchido.
            {
                if (Text.IndexOf("-") >= 0) //Quando for negativo, retira e anexa depois.
                {
                    Text = Text.Replace("-", ""); //Retira para poder formatar.
                    sinalNegativo = true; //Indica que a var posteriormente deverá receber o (-)
                }

                if (Text.Split(separadorDecimal).Length != 0) //Efetua o Split, caso seja diferente de 0 indica que possui valor deferente de (.) 
                {
                    if (Text.Split(separadorDecimal).Length == 2) //Quando for 2 possui decimais, anexa para o anexoValDecimal
                    {
                        anexoValInteiro = Text.Split(separadorDecimal)[0].ToString();
                        anexoValDecimal = Text.Split(separadorDecimal)[1].ToString();
                    }
                    else //Quando for distinto de 2, não possui decimais, anexa para o anexoValInteiro
                    {
                        anexoValInteiro = Text.Split(separadorDecimal)[0].ToString();
                        anexoValDecimal = "";
                    }

                    //Limpa... Retira da string, para poder formatar corretamente.
                    anexoValInteiro = anexoValInteiro.Replace(separadorInteiro.ToString(), "");

                    //Formata parte inteira do valor recebido
                    string textRetorno = "";
                    if (anexoValInteiro.Length > 3)
                    {
                        int count = 1;
                        for (int i = anexoValInteiro.Length; i > 0; i--)
                        {
                            if (count == 4)
                            {
                                textRetorno = anexoValInteiro[i - 1] + separadorInteiro.ToString() + textRetorno;
                                count = 1;
                            }
                            else
                            {
                                textRetorno = anexoValInteiro[i - 1] + textRetorno;
                            }

                            count++;
                        }

                        //Apos formatar os milhar, passa a formatação finalizada diretamente para o text que será retornado.


                        anexoValInteiro = textRetorno;
                        if (anexoValDecimal == "")
                        {
                            // Unlike FormatarMilharesCampoNumerico, a trailing decimal separator
                            // with no decimals is kept, so text typed as "1234," becomes "1.234,".
                            // This lets a field show the separator while the user is still typing
                            // the decimals.
                            if (Text.IndexOf(Convert.ToChar(separadorDecimal)) >= 0)
                            {
                                Text = anexoValInteiro + separadorDecimal.ToString();
                            }
                            else
                            {
                                Text = anexoValInteiro;
                            }

                        }
                        else
                        {
                            Text = anexoValInteiro + separadorDecimal.ToString() + anexoValDecimal;
                        }
                    }
                }

            }

            if (sinalNegativo) //Anexa sinal negativo na formatação acima
            {
                Text = "-" + Text;
            }
            return Text;
        }

        /// <summary>
        /// Este método remove os sinais de acentuação de uma string.
        /// </summary>        
        /// <param name="texto">String a ser removida os sinais de acentuação.</param>        
        /// <param name="retornarMaiuculo">Indica se o texto deve ser retornado em maiúsculo.</param>        
        /// <param name="removerEspacos">Indica se os espaços devem ser removidos.</param>        
        /// <returns>string</returns>
        public static string RemoverAcentuacaoTexto(string texto, bool retornarMaiuculo, bool removerEspacos)
        {
            // Only the listed accented letters are replaced. Hyphens are always removed, even when
            // spaces are kept. Upper-casing runs last, so it also applies to letters already
            // converted.
            string strRetorno = texto.Trim().Replace("Á", "A").Replace("À", "A").Replace("Ã", "A").Replace("É", "E").Replace("Ê", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Õ","O").Replace(
                                     "Ú", "U").Replace("Ü", "U").Replace("Ç", "C");
            strRetorno = strRetorno.Replace("á", "a").Replace("à", "a").Replace("ã", "a").Replace("é", "e").Replace("ê",
                                                                                                                    "e").
                Replace("í", "i").Replace("ó", "o").Replace("õ", "o").Replace("ú", "u").Replace("ü", "u").Replace("ç", "c");
            strRetorno = strRetorno.Replace("-", "");

            if (removerEspacos == true)
            {
                strRetorno = strRetorno.Replace(" ", "");
            }

            if (retornarMaiuculo == true)
            {
                strRetorno = strRetorno.ToUpper();
            }

            return strRetorno;
        }

        /// <summary>
        /// Método que retira os separadores de milhares e decimais em campos numéricos.
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>
        public static string RetirarMilharesCampoNumerico(string Text)
        {
            //Passa um valor padrão, caso deseje-se utilizar CultureInfo CurrentCulture, passar CurrentCulture.
            float valorReferencia = 0;

            //Efetua a separação dos seperadores, com base no CultureInfo CurrentCulture passado no float.
            string auxGetSeparador = valorReferencia.ToString("0.00").Replace("0", "");

            //Limpa os caracteres passados.
            string separadorInteiro = "";
            string separadorDecimal = "";

            //Efetua a validacao, segundo a cultura atual do sistema.
            //PT & SP = segundo o sistema = (1.234.567,89) , porem a mascara a nivel de form precisa ser de (1.0)
            //USA = segundo o sistema = (1,234.56) , porem a mascara a nivel de form precisa ser de (1.0)
            if (auxGetSeparador == ".")
            {
                //Cultura USA
                separadorInteiro = ",";
                separadorDecimal = ".";
            }
            else
            {
                //Cultura PT & SP
                separadorInteiro = ".";
                separadorDecimal = ",";
            }

            //Retira separador.
            return Text.Replace(separadorInteiro, "");
        }

        /// <summary>
        /// Formata Data para o padrao universal linha a linha
        /// </summary>
        /// <param name="data">valor a ser formatado </param>
        /// <returns>valor formatado da data </returns>
        public static string FormatarDataUniversal(string data, CultureInfo cultura)
        {
            string dataRetorno = string.Empty;

            // After removing slashes exactly eight characters must remain, as in "31/12/2020". The
            // universal sortable pattern is the same in every culture; its date half gives
            // "2020-12-31". Unparseable input returns an empty string.
            if (!string.IsNullOrEmpty(data.Replace("/", "")) && data.Replace("/", "").Trim().Length == 8)
            {
                DateTime auxReturnDate = new DateTime();
                if (DateTime.TryParse(data, cultura, System.Globalization.DateTimeStyles.AdjustToUniversal, out auxReturnDate))
                {

                    string[] partesPadrao = cultura.DateTimeFormat.UniversalSortableDateTimePattern.Split(' ');
                    string padraoData = partesPadrao[0];

                    //Formata data para susbtituir apenas em linha...
                    dataRetorno = auxReturnDate.ToString(padraoData);

                }
            }
            return dataRetorno;
        }

        /// <summary>
        /// Método que formata uma data no formato DD/MM/AAAA
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string FormatarDataDDMMAAAA(this DateTime data)
        {
            string stringData = string.Empty;

            // DateTime.MinValue stands for "no date" and comes back as an empty string. Any other
            // date becomes "dd/MM/yyyy" with zero padding.
            if (data != DateTime.MinValue)
            {
                string auxDia = data.Day.ToString().PadLeft(2, '0');
                string auxMes = data.Month.ToString().PadLeft(2, '0');
                string auxAno = data.Year.ToString().PadLeft(4, '0');

                stringData = auxDia + "/" + auxMes + "/" + auxAno;
            }

            return stringData;
        }

        /// <summary>
        /// Metodo utilizado para gravar erros de execução em um arquivo log.txt.
        /// </summary>
        /// <param name="caminhoCompletoArquivo">Local do arquivo log.</param>
        /// <param name="mensagem">Descricao do Erro.</param>
        public static void GravaTextoEmArquivo(string caminhoCompletoArquivo, string mensagem)
        {
            // Each call opens, appends one line and closes the file, so the lines accumulate
            // across calls. The path is trimmed before use.
            StreamWriter texto = new StreamWriter(caminhoCompletoArquivo.Trim(), true, Encoding.Unicode);

            texto.WriteLine(mensagem);
            texto.Close();
        }

        /// <summary>
        /// Metodo utilizado para gravar erros de execução em um arquivo log.txt informando o horário da gravação.
        /// </summary>
        /// <param name="caminhoCompletoArquivo">Local do arquivo log.</param>
        /// <param name="mensagem">Descricao do Erro.</param>
        public static void GravaTextoEmArquivoComInstante(string caminhoCompletoArquivo, string mensagem)
        {
            StreamWriter texto = new StreamWriter(caminhoCompletoArquivo.Trim(), true, Encoding.Unicode);

            // The timestamp uses "hh", a 12-hour clock with no AM/PM marker, so 02:00 and 14:00
            // are written the same way. The file is opened in append mode and written as UTF-16.
            texto.WriteLine("[" + DateTime.Now.ToString("dd/MM/yyyy") + "][" + DateTime.Now.ToString("hh:mm:ss") + "]" +
                            mensagem);
            texto.Close();
        }

        /// <summary>
        /// Metodo que valida o preenchimento do campo nome
        /// </summary>
        /// <param name="nome">Nome do Campo a ser validado</param>
        public static bool ValidarNomes(string nome)
        {
            /* Nomes com apenas 1 caracter não são totalmente informado */
            if (nome.Trim().Length < 2)
                return false;

            /* Verifica se um caracter não esta sendo repetido mais de 4 vezes */

            char charAnterior = (char)0;
            int countRepetido = 1;

            // A run of five identical characters rejects the name. The scan stops when the first
            // repeated run ends: in "Annbbbbbb" the run "nn" ends at the first "b", so the name
            // passes. The loop bound uses the trimmed length while indexing the untrimmed string.
            for (int i = 0; i < nome.Trim().Length; i++)
            {
                if (nome[i] == charAnterior)
                {
                    countRepetido++;
                    if (countRepetido == 5)
                        return false;
                }
                else
                {
                    if (countRepetido > 1)
                        break;
                }

                charAnterior = nome[i];
            }

            return true;
        }

        /// <summary>
        /// Metodo que tira os zero a esquerda de uma string
        /// </summary>
        /// <param name="texto">Texto a ser tratado</param>
        public static string TirarZerosEsquerda(string texto)
        {
            int i = 0;

            // Leading "0" characters are skipped one by one. "00120" becomes "120", and a string
            // of only zeros becomes "".
            for (; i < texto.Length; i++)
            {
                if (texto.Substring(i, 1) != "0")
                {
                    break;
                }
            }

            return texto.Substring(i);
        }

        /// <summary>
        /// Metodo utilizado para converter um arquivo fornecido em Doc.
        /// </summary>
        /// <param name="caminho">Arquivo Doc ou DocX a ser convertido para Pdf.</param>
        /// <returns></returns>
        public static bool ConverterDocParaPDF(string caminho)
        {

            bool resultado = false;

            if (File.Exists(caminho))
            {
                // The PDF is written next to the source under the same name with a .pdf extension.
                // True is set before Word is started, so a Word failure comes out as an exception
                // and not as false.
                if (Path.GetExtension(caminho).ToLower() == ".doc" || Path.GetExtension(caminho).ToLower() == ".docx")
                {
                    resultado = true;

                    Word.Application word_app = new Microsoft.Office.Interop.Word.ApplicationClass();
                    object arquivo = caminho;                    
                    object saidaPDF = "";
                    saidaPDF = caminho.Replace(Path.GetExtension(caminho), ".pdf");
                    object missing = System.Type.Missing;
                    
                    word_app.Documents.Open(ref arquivo, ref missing,
                        ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing);

                    object fileFormat = Word.WdSaveFormat.wdFormatPDF;

                    word_app.ActiveDocument.SaveAs(ref saidaPDF,ref fileFormat,ref missing, ref missing,ref missing, ref missing,ref missing, ref missing,ref missing, ref missing,ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

                    word_app.Quit(ref missing, ref missing, ref missing);
                }
            }

            return resultado;
        }

        /// <summary>
        /// Metodo utilizado para verificar se um arquivo esta bloqueado para leitura por outro processo.
        /// </summary>
        /// <param name="file">Arquivo com caminho completo.</param>
        /// <returns>true para arquivo bloqueado e false caso contrário.</returns>
        private static bool IsFileLocked( FileInfo file) {

            try {

                // Opening with FileShare.None fails if any other handle is open on the file. A
                // missing file also throws an IOException, so it is reported as locked.
                using (FileStream stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None)){

                    	stream.Close();
                    }
            } catch (IOException) {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }

            //file is not locked
            return false;
        }
          

        /// <summary>
        /// Método para converter arquivos para PDF.
        /// </summary>
        /// <param name="fileName">Caminho do arquivo a ser convertido</param>
        /// <returns>Bytes do arquivo PDF criado</returns>
        public static byte[] ExportToPdf(this string fileName)
        {
            // An extension with no matching case still produces bytes through the default branch.
            // The empty array is returned only if no branch assigns it, which the switch never
            // allows.
            byte[] bytes = new byte[0];

            FileInfo fl = new FileInfo(fileName);
            string ext = fl.Extension.Replace(".", "");             
            switch (ext.ToLower())
            {
                case "xls":
                    bytes = ExcelToPdf(fileName);
             		break;
                case "xlsx":
                    bytes = ExcelToPdf(fileName);
                		break;
                case "doc":
                    // Word files are opened, forced to A4 with the fixed margins, saved to a temp
                    // PDF, and Word is quit. The temp PDF is read into memory and deleted, so the
                    // caller only ever gets bytes.
                    Object doc = OpenWordDocument(fileName);
                    ajustarMargemWordDocument(ref doc);
                    fileName = WordDocumentSaveToPdfAndClose(doc);
                    bytes = File.ReadAllBytes(fileName);
                    File.Delete(fileName);
                    break;
                case "docx":
                    Object docx = OpenWordDocument(fileName);
                    ajustarMargemWordDocument(ref docx);
                    fileName =WordDocumentSaveToPdfAndClose(docx);
                    bytes = File.ReadAllBytes(fileName);
                    File.Delete(fileName);
                    break;
                default:
                    // Any extension other than xls, xlsx, doc or docx is inserted into a new blank
                    // Word document, which is then saved as PDF. The result depends on Word being
                    // able to import that file type.
                    Object documentObject = CreateWordDocument();
                    AppendToWordDocument(ref documentObject, new string[] { fileName });
                    fileName = WordDocumentSaveToPdfAndClose(documentObject);
                    bytes = File.ReadAllBytes(fileName);
                    File.Delete(fileName);
             		break;
            }
            return bytes;
        }

        
        /// <summary>
        /// Método para converter arquivos XLS para PDF.
        /// </summary>
        /// <param name="fileName">Caminho do arquivo Excel a ser convertido</param>
        /// <returns>Bytes do arquivo PDF criado</returns>
        public static byte[] ExcelToPdf(string fileName)
        {            
            Microsoft.Office.Interop.Excel.Application excelApplication = new Microsoft.Office.Interop.Excel.ApplicationClass();
            object Unknown = Type.Missing;

            Excel.Workbook excelWorkbook = excelApplication.Workbooks.Open(fileName, Unknown, Unknown,
            Unknown, Unknown,Unknown, Unknown,Unknown,Unknown,Unknown,Unknown,Unknown,Unknown, Unknown, Unknown);
            
            // The PDF goes to the temp folder under a random integer name and is deleted after its
            // bytes are read. Two calls that draw the same number would write to the same file.
            fileName = Path.Combine(Path.GetTempPath(), new Random().Next().ToString() + ".pdf");

            Excel.XlFixedFormatType paramExportFormat = Excel.XlFixedFormatType.xlTypePDF;
            object paramIgnorePrintAreas = Excel.XlFixedFormatQuality.xlQualityStandard;
            object paramOpenAfterPublish = false;
            object paramIncludeDocProperties = true;
            object paramFromPage = Type.Missing;
            object paramToPage = Type.Missing;
            object paramOptimizeFor = false;
            object paramoRng = Type.Missing;


            // The arguments are positional, so the local names do not say which slot each fills.
            // In order: quality gets xlQualityStandard, include document properties gets false,
            // ignore print areas gets true, the page range stays missing, and open after publish
            // gets false.
            excelWorkbook.ExportAsFixedFormat(paramExportFormat, fileName, paramIgnorePrintAreas, paramOpenAfterPublish,
                paramIncludeDocProperties, paramFromPage, paramToPage, paramOptimizeFor, paramoRng);

            excelWorkbook.Close(false, Type.Missing, Type.Missing);
            excelApplication.Quit();

            byte[] bytes = File.ReadAllBytes(fileName);
            File.Delete(fileName);

            return bytes;
        }

        /// <summary>
        /// Método para criar um novo documento.
        /// </summary>
        /// <returns>Objeto criado</returns>
        public static Object CreateWordDocument()
        {
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.ApplicationClass();
            object oMissing = "";
            object oTemplate = false;
            object documentType = Microsoft.Office.Interop.Word.WdDocumentType.wdTypeDocument ;
            object visible = false;

            Microsoft.Office.Interop.Word.Document document = word.Documents.Add(ref oMissing, ref oTemplate, ref documentType, ref visible);

            return document;
        }

        /// <summary>
        /// Método para abrir um arquivo Word.
        /// </summary>
        /// <param name="source">Arquivo Word a ser aberto.</param>
        /// <returns>Objeto Document do arquivo Word aberto.</returns>
        public static Object OpenWordDocument(Object source)
        {
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.ApplicationClass();            
            object readOnly = false;
            object missing = System.Type.Missing;

            // The false held in readOnly fills the twelfth slot of Documents.Open, which is the
            // Visible argument. The document therefore opens hidden, and it is not opened
            // read-only.
            Microsoft.Office.Interop.Word.Document document = word.Documents.Open(ref source, ref missing,
                                                              ref missing, ref missing,
                                                              ref missing, ref missing,
                                                              ref missing, ref missing,
                                                              ref missing, ref missing,
                                                              ref missing, ref readOnly, ref missing,
                                                              ref missing, ref missing, ref missing);
            return document;
        }

        /// <summary>
        /// Método para abrir um arquivo Word.
        /// </summary>
        /// <param name="source">Arquivo Word a ser aberto.</param>
        /// <returns>Caminho do arquivo PDF criado.</returns>
        public static string OpenAndSaveWordDocument(Object source)
        {
            Microsoft.Office.Interop.Word.Application word = new Microsoft.Office.Interop.Word.ApplicationClass();
            object readOnly = false;
            object missing = System.Type.Missing;

            // As in OpenWordDocument, the false in the twelfth slot is Visible, so the document
            // opens hidden in a new Word instance that this method also quits.
            Microsoft.Office.Interop.Word.Document document = word.Documents.Open(ref source, ref missing,
                                                              ref missing, ref missing,
                                                              ref missing, ref missing,
                                                              ref missing, ref missing,
                                                              ref missing, ref missing,
                                                              ref missing, ref readOnly, ref missing,
                                                              ref missing, ref missing, ref missing);

            //Ajusta margem do documento para pegar o conteudo completo na conversão para PDF
            document.PageSetup.TopMargin = 100;
            document.PageSetup.LeftMargin = 35;
            document.PageSetup.RightMargin = 15;

            string fileName = Path.Combine(Path.GetTempPath(), new Random().Next().ToString() + ".pdf");

            try
            {
                Object outputFileName = fileName;
                Object fileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
                Object lockComments = false;
                Object password = "";
                Object addToRecentFiles = false;
                Object writePassword = "";
                Object readOnlyRecommended = false;
                Object embedTrueTypeFonts = false;
                Object saveNativePictureFormat = false;
                Object saveFormsData = false;
                Object saveAsAOCELetter = false;
                document.SaveAs(ref outputFileName,
                                ref fileFormat, ref lockComments,
                                ref password, ref addToRecentFiles, ref writePassword,
                                ref readOnlyRecommended, ref embedTrueTypeFonts,
                                ref saveNativePictureFormat, ref saveFormsData,
                                ref saveAsAOCELetter, ref missing, ref missing,
                                ref missing, ref missing, ref missing);

                Object doNotSaveChanges = Word.WdSaveOptions.wdDoNotSaveChanges;
                //Encerra sem salvar mudanças em qualquer documento que ainda esteja aberto
                document.Application.Quit(ref doNotSaveChanges, ref missing, ref missing);
                // Fixed six-second pause after Quit so Word can finish writing the PDF and exit
                // before the caller touches the file.
                System.Threading.Thread.Sleep(6000);

                return outputFileName.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Ajusta o tamanho das margens do documento WORD
        /// </summary>
        /// <param name="documentObject">recebe por referencia o documento</param>
        private static void ajustarMargemWordDocument(ref Object documentObject)
        {
            Microsoft.Office.Interop.Word.Document document = (Microsoft.Office.Interop.Word.Document)documentObject;

            // Margins are in points (72 per inch). Top 100 is about 3.53 cm, left 35 about 1.23
            // cm, right 15 about 0.53 cm. A4 is forced first, so the margins apply to an A4 page
            // whatever size the source used.
            document.PageSetup.PaperSize = Word.WdPaperSize.wdPaperA4 ;
            //Ajusta margem do documento para pegar o conteudo completo na conversão para PDF
            document.PageSetup.TopMargin = 100;
            document.PageSetup.LeftMargin = 35;
            document.PageSetup.RightMargin = 15;
        }


        /// <summary>
        /// Método que adiciona arquivo(s) no final de um documento, ajustando as margens antes de converter para PDF.
        /// </summary>
        /// <param name="documentObject">Objeto Document do arquivo onde será adicionado o(s) arquivo(s).</param>
        /// <param name="files">Caminho do(s) arquivo(s) a ser(em) adicionado(s).</param>
        /// <returns>true para sucesso na adição do(s) arquivo(s).</returns>
        public static bool AppendToWordDocument(ref Object documentObject, string[] files)
        {
            
            Microsoft.Office.Interop.Word.Document document = (Microsoft.Office.Interop.Word.Document)documentObject;            
            try
            {
                ajustarMargemWordDocument(ref documentObject); 
                
                foreach (string file in files)
                {
                    //se active document não estiver selecionado, dá erro ao append...
                    
                    Object missing = System.Type.Missing;
                    Object linkToFile = "";
                    Object saveWithDocument = false;
                    Object showPicture = false;
                    Object place = false;

                    //seleciona o inicio do documento atual
                    if(document.Application.Selection==null)document.Select();
                     
                    //insere no documento PDF
                    document.Application.Selection.InsertFile(file,
                                        ref linkToFile, ref saveWithDocument, ref showPicture, ref place);
                }

                return true;
            }
            catch
            {
                // Any failure while inserting a file returns false. Files inserted before the
                // failure stay in the document.
                return false;
            }
        }

        /// <summary>
        /// Método que salva o documento e converte para PDF, retornando o caminho absoluto do arquivo PDF
        /// </summary>
        /// <param name="documentObject">Objeto Document do arquivo Word a ser aberto.</param>
        /// <returns>Caminho do arquivo PDF criado.</returns>
        public static string WordDocumentSaveToPdfAndClose(Object documentObject)
        {
            string randomFileName = Path.Combine(Path.GetTempPath(), new Random().Next().ToString() + ".pdf");
            
            return WordDocumentSaveToPdfAndClose(documentObject, randomFileName);
        }

        /// <summary>
        /// Método que salva o documento e converte para PDF
        /// </summary>
        /// <param name="documentObject">Objeto Document do arquivo Word</param>
        /// <param name="fileName">fileName do arquivo a ser criado</param>
        /// <returns>Caminho do arquivo PDF criado.</returns>
        public static string WordDocumentSaveToPdfAndClose(Object documentObject, string fileName)
        {            
            // The cast goes to the _Document interface so that SaveAs and Application.Quit take
            // the ref-object overloads used below. A caller passing anything other than a Word
            // Document gets an InvalidCastException here, outside the try.
            Microsoft.Office.Interop.Word._Document document = (Microsoft.Office.Interop.Word.Document) documentObject;
           

            try
            {

                Object outputFileName = fileName;

                Object fileFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF;
                Object lockComments = false;
                Object password = "";
                Object addToRecentFiles = false;
                Object writePassword = "";
                Object readOnlyRecommended = false;
                Object embedTrueTypeFonts = false;
                Object saveNativePictureFormat = false;
                Object saveFormsData = false;
                Object saveAsAOCELetter = false;
                    object missing = System.Type.Missing;

                document.SaveAs(ref outputFileName,
                                ref fileFormat, ref lockComments,
                                ref password, ref addToRecentFiles, ref writePassword,
                                ref readOnlyRecommended, ref embedTrueTypeFonts,
                                ref saveNativePictureFormat, ref saveFormsData,
                                ref saveAsAOCELetter, ref missing, ref missing,
                                ref missing, ref missing, ref missing);

                // The WINWORD count is taken after SaveAs and before Quit, so it includes the
                // instance that owns this document. The wait below compares later counts against
                // this number.
                int countWinWordBefore = 0;

                Process[] pros = Process.GetProcessesByName("WINWORD");

                //Captura quantidade de processos do winword.exe rodando
                countWinWordBefore = pros.Length;
                int auxCountWinWordBefore = countWinWordBefore;

                Object doNotSaveChanges = Microsoft.Office.Interop.Word.WdSaveOptions.wdDoNotSaveChanges;
                //Encerra sem salvar mudanças em qualquer documento que ainda esteja aberto
                document.Application.Quit(ref doNotSaveChanges, ref missing, ref missing);

                // With no WINWORD process counted, the method waits a fixed eight seconds after
                // Quit. The idea is to let Word finish writing and release the PDF before the
                // caller reads it. ExportToPdf reads the file right after this returns.
                if (countWinWordBefore <= 0)
                //Se não tinha nenhum processo winword aberto então aguarda alguns segundos
                {
                    System.Threading.Thread.Sleep(8000);
                }
                else
                //Se já tinha um processo winword aberto então aguarda a redução da quantidade deste processo
                {
                    int tentativas = 0;

                    // With other WINWORD processes already running, this loop polls the process
                    // count until it drops below the count taken just before Quit. The count is
                    // taken while this instance is still alive. After 5000 polls it gives up,
                    // sleeps three more seconds and breaks, so the wait is bounded even if the
                    // count never falls.
                    while (countWinWordBefore >= auxCountWinWordBefore)
                    {
                        if (tentativas == 5000)
                        {
                            System.Threading.Thread.Sleep(3000);

                            countWinWordBefore = 0;

                            break;
                        }

                        pros = Process.GetProcessesByName("WINWORD");

                        countWinWordBefore = pros.Length;

                        tentativas++;
                    }
                }       

                return outputFileName.ToString();
            }
            catch
            {
                // Any failure in saving or quitting returns an empty string, not an exception.
                // ExportToPdf passes this straight to File.ReadAllBytes, which throws on an empty
                // path, so the error shows up there.
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Metodo utilizado para converter um arquivo fornecido em Xls.
        /// </summary>
        /// <param name="caminho">Arquivo Xls ou XlsX a ser convertido para Pdf.</param>
        /// <returns></returns>
        public static bool ConverterXlsParaPDF(string caminho)
        {
            bool resultado = false;

            if (File.Exists(caminho))
            {
                if (Path.GetExtension(caminho).ToLower() == ".xls" ||
                    Path.GetExtension(caminho).ToLower() == ".xlsx")
                {
                    resultado = true;

                    string saidaPDF = caminho.Replace(Path.GetExtension(caminho), ".pdf");


                    var oldCi = Thread.CurrentThread.CurrentCulture;
                    // Excel automation calls made while the thread culture is not en-US are known
                    // to fail on some Office installations. The culture is switched only around
                    // the workbook calls and restored at the end of this block. It is not restored
                    // in the finally, so an exception thrown before the try leaves en-US in place.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    Excel.ApplicationClass excelAppObj = new Excel.ApplicationClass();
                    Excel.Workbook excelWorkBook = null;

                    object missValue = System.Type.Missing;

                    Excel.XlFixedFormatType paramExportFormat = Excel.XlFixedFormatType.xlTypePDF;
                    Excel.XlFixedFormatQuality paramExportQuality = Excel.XlFixedFormatQuality.xlQualityStandard;
                    bool paramOpenAfterPublish = false;
                    bool paramIncludeDocProperties = true;
                    bool paramIgnorePrintAreas = true;

                    object paramFromPage = Type.Missing;
                    object paramToPage = Type.Missing;

                    try
                    {
                        //Open the source document.                          
                        excelWorkBook = excelAppObj.Workbooks.Open(caminho,
                                                                  missValue, missValue, missValue, missValue,
                                                                  missValue, missValue, missValue, missValue,
                                                                  missValue, missValue, missValue, missValue,
                                                                  missValue, missValue);

                        if (excelWorkBook != null)
                        {
                            // The arguments are positional: format, output path, quality, include
                            // document properties (true), ignore print areas (true), from page, to
                            // page (all pages), open after publish (false), and the extension
                            // class pointer (missing).
                            excelWorkBook.ExportAsFixedFormat(
                                paramExportFormat,
                                saidaPDF,
                                paramExportQuality,
                                paramIncludeDocProperties,
                                paramIgnorePrintAreas,
                                paramFromPage,
                                paramToPage,
                                paramOpenAfterPublish,
                                missValue);
                        }
                    }
                    catch
                    {
                        resultado = false;
                    }
                    finally
                    {
                        if (excelWorkBook != null)
                        {
                            excelWorkBook.Close(false, missValue, missValue);
                            excelWorkBook = null;
                        }

                        if (excelAppObj != null)
                        {
                            excelAppObj.Quit();
                            excelAppObj = null;
                        }

                        // Collecting and waiting for finalizers twice releases the runtime
                        // callable wrappers left for the workbook and application. Until they are
                        // released the EXCEL.EXE process can stay alive after Quit.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }

                    Thread.CurrentThread.CurrentCulture = oldCi;
                }

            }

            return resultado;
        }

        /// <summary>
        /// Metodo utilizado para a validacao de um e-mail.
        /// </summary>
        /// <param name="emailAddress">Endereco de e-mail a ser validado.</param>
        /// <returns>Retorna true caso o endereco seja válido.</returns>
        public static bool ValidarEmail(string emailAddress)
        {
            string emailRegex = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
            Regex re = new Regex(emailRegex);

            return re.IsMatch(emailAddress);
        }

        /// <summary>
        /// Metodo utilizado para liberar objetos
        /// </summary>
        /// <param name="obj">Objeto desejado.</param>
        private static void releaseObject(object obj)
        {
            try
            {
                // ReleaseComObject drops this wrapper's reference to the COM object. A failure is
                // shown to the user in a message box and not rethrown, and a collection runs in
                // every case.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Método para converter o nome do form negocio de formulario para negocio correspondente(s).
        /// </summary>
        /// <param name="nomeForm">Nome do Form de formulario</param>
        /// <returns>Nome do Form de negocio correspondente</returns>
        public static string DeParaFormNegocio(string nomeForm)
        {
            string form = string.Empty;
            string nomeFormulario = nomeForm.Trim();

            // The match is exact, case-sensitive and runs after trimming. Any name not listed
            // returns an empty string, so callers must treat "" as "no handler". Keys with
            // "|a|b|c" carry codes after the form name and must match character for character,
            // including the accented "í" in "FormularioPolíticaNegociacaoValoresMobiliarios".
            switch (nomeFormulario)
            {
                case "FormularioDadosGerais":
                    form = "FormularioCadastralNegocios";
                    break;
                case "FormularioEnderecoSede":
                    form = "EnderecoSedeNegocios";
                    break;
                case "FormularioValorMobiliarioMercadoNegociacaoNovo":
                    form = "ValorMobiliarioMercadoNegociacaoNegocios";
                    break;
                case "FormularioAuditorNovo":
                    form = "AuditorFormularioCadastralNegocios";
                    break;
                case "FormularioPrestadorServicoEscrituracaoAcao":
                    form = "PrestadorServicoEscrituracaoAcaoNegocios";
                    break;
                case "FormularioDRI":
                    form = "DiretorRelacaoInvestidorPessoaEquiparadaNegocios";
                    break;
                case "FormularioDepartamentoAcionista":
                    form = "DepartamentoAcionistaNegocios";
                    break;
                case "FormularioDepartamentoAcionistaNovo":
                    form = "DepartamentoAcionistaNegocios";
                    break;
                case "FormularioPessoasResponsaveisConteudo":
                    form = "ResponsavelConteudoFormularioNegocios";
                    break;
                case "FormularioPessoasResponsaveisConteudoNovo":
                    form = "ResponsavelConteudoFormularioNegociosNovo";
                    break;
                case "FormularioAuditorFRE":
                    form = "AuditorFormularioReferenciaNegocios";
                    break;
                case "FormularioInformacaoFinanceira":
                    form = "InformacoesFinanceirasNegocios";
                    break;
                case "FormularioInformacoesFinanceirasSelecionadas":
                    form = "InfoFinSelNegocio";
                    break;
                case "FormularioNivelEndividamentoEmissor":
                    form = "NivelEndividamentoEmissorNegocios";
                    break;
                case "FormularioDividasNovo":
                    form = "DividasNegocios";
                    break;
                case "FormularioProcessoJudicial":
                    form = "ProcessoJudicialNegocios";
                    break;
                case "FormularioProcessoJudicialParteContrariaAdministra":
                    form = "ProcessoJudicialParteContrariaAdministradorNegocios";
                    break;
                case "FormularioProcedimentoJudicialAdministrativoRepetitivo":
                    form = "ProcedimentoJudicialAdministrativoRespectivoNegocios";
                    break;
                case "FormularioHistoricoEmissor":
                    form = "FormularioReferenciaNegocios";
                    break;
                case "FormularioOperacaoReestruturacaoFRE":
                    form = "OperacaoReestruturacaoNegocios";
                    break;
                case "FormularioBensAtivosNaoCirculante":
                    form = "BensAtivosNaoCirculanteNegocios";
                    break;
                case "FormularioPatentesMarcasFranquias":
                    form = "PatentesMarcasFranquiasNegocios";
                    break;
                case "FormularioSociedadesEmissorTenhaParticipacao":
                    form = "SociedadesEmissorTenhaParticipacaoNegocios";
                    break;
                case "FormularioJornaisPublicacoes":
                    form = "JornaisPublicacoesNegocios";
                    break;
                case "FormularioCargoFuncao":
                    form = "AdministradorMembroConselhoFiscalNegocios";
                    break;
                case "FormularioMembros":
                    form = "MembroComiteNegocios";
                    break;
                case "FormularioRelacaoConjugal":
                    form = "RelacaoConjugalNegocios";
                    break;
                case "FormularioRelacaoSubordinacao": 
                    form = "HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios";
                    break;
                case "FormularioRemuneracaoReconhecidaAdministradores":
                    form = "RemuneracaoReconhecidaAdministradoresNegocios";
                    break;
                case "FormularioRemuneracaoOrgao":
                    form = "RemuneracaoOrgaosNegocios";
                    break;
                case "FormularioControleAcionarioFRENovo":
                    form = "ControleAcionarioNegocios";
                    break;
                case "FormularioDistribuicaoCapitalSocial":
                    form = "DistribuicaoCapitalSocialNegocios";
                    break;
                case "FormularioTransacoesPartesRelacionadas":
                    form = "TransacaoComParteRelacionadaNegocios";
                    break;
                case "FormularioCapitalSocial":
                    form = "CapitalSocialNegocios";
                    break;
                case "FormularioAumentoCapitalEmissor":
                    form = "AumentoCapitalEmissorNegocios";
                    break;
                case "FormularioDesdobramentoGrupamentoBonificacao":
                    form = "DesdobramentoGrupamentoBonificacaoNegocios";
                    break;
                case "FormularioReducaoCapitalEmissor":
                    form = "ReducaoCapitalEmissorNegocios";
                    break;
                case "FormularioDireitoClasseEspecieAcaoNovo2":
                    form = "DireitoClasseEspecieAcaoNegocios"; //Se for incluso novo campo na tagform do Novo2, nao esquecer de acertar a versao Negocios...
                    break;
                case "FormularioCotacoesValoresMobiliarios":
                    form = "CotacaoValoresMobiliariosNegocios";
                    break;
                case "FormularioOutroValorMobiliarioEmitidoNovo":
                    form = "OutrosValoresMobiliariosEmitidosNegocios";
                    break;
                case "FormularioPlanoRecompraNovo":
                    form = "PlanoRecompraAcoesNegocios"; 
                    break;
                case "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria":
                    form = "MovimentacaoValoresMobiliariosMantidosTesourariaNegocios"; //Pegando referencia de 2015
                    break;
                case "FormularioValoresMobiliariosMantidosTesourariaNovo":
                    form = "ValorMobiliarioMantidoTesourariaNegocios";   //Implementado para pegar 2014, pois o2015 ficou diferente
                    break;
                case "FormularioPolíticaNegociacaoValoresMobiliarios":
                    form = "NegociacaoValoresImobiliariosNegocios";
                    break;
                //ITR
                case "ITR.FormularioDadosComposicaoCapitalITR":
                    form = "ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios";
                    break;
                case "ITR.FormularioDadosProventoDinheiroITR":
                    form = "PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|2|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|3|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|4|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|5|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|99|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|9|0":
                    form = "InfoFinaDFinNegocios";
                    break;

                case "ITR.FormularioDemonstracaoFinanceiraITR|2|2|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|3|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|4|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|5|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|99|0":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|4":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|6":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|9|0":
                    form = "InfoFinaDFinNegocios";
                    break;

                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|4":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|6":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|1":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|2":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|3":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|1":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|2":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|3":
                    form = "InfoFinaDFinNegocios";
                    break;
                case "ITR.FormularioDadosResumoITR":
                    form = "Resumo";
                    break;
                case "ITR.FormularioTextoAnexo|200_1":
                case "ITR.FormularioTextoAnexo|200_2":
                case "ITR.FormularioTextoAnexo|200_3":
                case "ITR.FormularioTextoAnexo|200_4":
                case "ITR.FormularioTextoAnexo|200_5":
                case "ITR.FormularioTextoAnexo|200_6":
                    form = "AnexoTextoNegocios";
                    break;
                case "ITR.FormularioTextoAnexo|420_1":
                case "ITR.FormularioTextoAnexo|420_2":
                case "ITR.FormularioTextoAnexo|420_3":
                case "ITR.FormularioTextoAnexo|420_4":
                case "ITR.FormularioTextoAnexo|420_5":
                case "ITR.FormularioTextoAnexo|420_6":
                    form = "AnexoTextoNegocios";
                    break;
                // SEC
                case "FormularioCadastroDadosOperacao":
                    form = "DadosOperacaoSecuritizadoraNegocios";
                    break;
                case "FormularioCadastroCaracteristicaValorMobiliario":
                    form = "CaracteristicasValorMobiliarioNegocios";
                    break;
                case "FormularioDemonstracaoFinanceiraSEC|3|2|0":
                    form = "InfoFinaDfinSecAuxiliarNegocios";
                    break;
                case "FormularioDemonstracaoFinanceiraSEC|3|3|0":
                    form = "InfoFinaDfinSecAuxiliarNegocios";
                    break;
                case "FormularioDemonstracaoFinanceiraSEC|3|10|0":
                    form = "InfoFinaDfinSecAuxiliarNegocios";
                    break;
                case "FormularioDemonstracaoFinanceiraSEC|3|11|0":
                    form = "InfoFinaDfinSecAuxiliarNegocios";
                    break;
                case "FormularioCadastroModificacaoCarteiraCreditosVinculados":
                    form = "ModificacaoCarteiraCreditoVinculadoNegocios";
                    break;
                case "FormularioTextoAnexoValorMobiliario":
                    form = "TextoAnexoValorMobiliarioNegocios";
                    break;
                case "FormularioCadastroEventosGeramAmortizacao":
                    form = "EventosGeramAmortizacaoNegocios";
                    break;
                case "FormularioPessoasResponsaveisConteudoSEC":
                    form = "ResponsavelConteudoFormularioSECNegocios";
                    break;
                //Nova estutura do radar para eventuais e periodicas
                case "FormularioInformacoesPeriodicasEventuais":
                    form = "DocumentoNegocios";
                    break;
                case "FREDeclaracaoDiretorPresidenteNegocios":
                    form = "FREDeclaracaoDiretorPresidenteNegocios";
                    break;
                case "FREDeclaracaoDiretorRelacoesInvestidoresNegocios":
                    form = "FREDeclaracaoDiretorRelacoesInvestidoresNegocios";
                    break;
                case "FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios":
                    form = "FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios";
                    break;
                case "FormularioObrigacao":
                    form = "ObrigacaoNegocios";
                    break;
                //Novos formularios para o 2015
                case "FormularioAtivosIntangiveis":
                    form = "AtivosIntangiveisNegocios";
                    break;
                //Novos formularios para o 2015-2016
                //Cargo Função
                case "FormularioCargoFuncaoNovo":
                case "FormularioCargoFuncaoNovo2018":
                    form = "AdministradorMembroConselhoFiscalNovoNegocios";
                    break;
                case "FormularioMembrosNovo":
                case "FormularioMembrosNovo2018":
                    form = "MembroComiteNovoNegocios";
                    break;
                case "FormularioRemuneracaoReconhecidaAdministradoresNovo":
                    form = "RemuneracaoReconhecidaAdministradoresNovoNegocios";
                    break;
                case "FormularioRemuneracaoOrgaoNovo":
                    form = "RemuneracaoOrgaosNovoNegocios";
                    break;
                case "FormularioControleAcionarioFRE2016":
                    form = "ControleAcionarioNovoNegocios";
                    break;
                case "FormularioTransacoesPartesRelacionadasNovo":
                    form = "TransacaoComParteRelacionadaNovoNegocios";
                    break;
                case "FormularioDireitoClasseEspecieAcao2016":
                    form = "DireitoClasseEspecieAcaoNovoNegocios";
                    break;
                case "FormularioCotacoesValoresMobiliariosNovo":
                    form = "CotacaoValoresMobiliariosNovoNegocios";
                    break;
                case "FormularioOutroValorMobiliarioEmitido2016":
                    form = "OutrosValoresMobiliariosEmitidos2016Negocios";
                    break;
                case "FormularioTitulosEmitidosNoExterior":
                    form = "TitulosEmitidosNoExteriorNegocios";
                    break;
                case "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016":
                    form = "MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios";
                    break;
                case "FormularioNegociacaoMercadosEstrangeiros":
                    form = "NegociacaoMercadosEstrangeirosNegocios";
                    break;
                case "FormularioNumeroTitularesValoresMobiliarios":
                    form = "NumeroTitularesValoresMobiliariosNegocios";
                    break;

            }
            return form;
        }

        /// <summary>
        /// Método para converter o nome do form gerenciador de formulario para negocio correspondente(s).
        /// </summary>
        /// <param name="nomeForm">Nome do Form de formulario</param>
        /// <returns>Nome do Form de negocio correspondente</returns>
        public static string DeParaFormGerenciador(string nomeForm)
        {
            string form = string.Empty;
            string nomeFormulario = nomeForm.Trim();

            // This table mostly mirrors DeParaFormNegocio with "Gerenciador" names, but several
            // keys map to "Negocios" names here. These are the "Outro...EmitidoNovo", the older
            // "Movimentacao...Tesouraria", the 200_x text annexes, the "Modificacao..." and
            // "Eventos..." forms and the FRE declarations. Unknown names return "".
            switch (nomeFormulario)
            {
                case "FormularioDadosGerais":
                    form = "FormularioCadastralGerenciador";
                    break;
                case "FormularioEnderecoSede":
                    form = "EnderecoSedeGerenciador";
                    break;
                case "FormularioValorMobiliarioMercadoNegociacaoNovo":
                    form = "ValorMobiliarioMercadoNegociacaoGerenciador";
                    break;
                case "FormularioAuditorNovo":
                    form = "AuditorFormularioCadastralGerenciador";
                    break;
                case "FormularioPrestadorServicoEscrituracaoAcao":
                    form = "PrestadorServicoEscrituracaoAcaoGerenciador";
                    break;
                case "FormularioDRI":
                    form = "DiretorRelacaoInvestidorPessoaEquiparadaGerenciador";
                    break;
                case "FormularioDepartamentoAcionista":
                    form = "DepartamentoAcionistaGerenciador";
                    break;
                case "FormularioDepartamentoAcionistaNovo":
                    form = "DepartamentoAcionistaGerenciador";
                    break;
                case "FormularioPessoasResponsaveisConteudo":
                    form = "ResponsavelConteudoFormularioGerenciador";
                    break;
                case "FormularioPessoasResponsaveisConteudoNovo":
                    form = "ResponsavelConteudoFormularioGerenciadorNovo";
                    break;
                case "FormularioAuditorFRE":
                    form = "AuditorFormularioReferenciaGerenciador";
                    break;
                case "FormularioInformacaoFinanceira":
                    form = "InformacoesFinanceirasGerenciador";
                    break;
                case "FormularioInformacoesFinanceirasSelecionadas":
                    form = "InfoFinSelGerenciador";
                    break;
                case "FormularioNivelEndividamentoEmissor":
                    form = "NivelEndividamentoEmissorGerenciador";
                    break;
                case "FormularioDividasNovo":
                    form = "DividasGerenciador";
                    break;
                case "FormularioProcessoJudicial":
                    form = "ProcessoJudicialGerenciador";
                    break;
                case "FormularioProcessoJudicialParteContrariaAdministra":
                    form = "ProcessoJudicialParteContrariaAdministradorGerenciador";
                    break;
                case "FormularioProcedimentoJudicialAdministrativoRepetitivo":
                    form = "ProcedimentoJudicialAdministrativoRespectivoGerenciador";
                    break;
                case "FormularioHistoricoEmissor":
                    form = "FormularioReferenciaGerenciador";
                    break;
                case "FormularioOperacaoReestruturacaoFRE":
                    form = "OperacaoReestruturacaoGerenciador";
                    break;
                case "FormularioBensAtivosNaoCirculante":
                    form = "BensAtivosNaoCirculanteGerenciador";
                    break;
                case "FormularioPatentesMarcasFranquias":
                    form = "PatentesMarcasFranquiasGerenciador";
                    break;
                case "FormularioSociedadesEmissorTenhaParticipacao":
                    form = "SociedadesEmissorTenhaParticipacaoGerenciador";
                    break;
                case "FormularioJornaisPublicacoes":
                    form = "JornaisPublicacoesGerenciador";
                    break;
                case "FormularioCargoFuncao":
                    form = "AdministradorMembroConselhoFiscalGerenciador";
                    break;
                case "FormularioMembros":
                    form = "MembroComiteGerenciador";
                    break;
                case "FormularioRelacaoConjugal":
                    form = "RelacaoConjugalGerenciador";
                    break;
                case "FormularioRelacaoSubordinacao":
                    form = "HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador";
                    break;
                case "FormularioRemuneracaoReconhecidaAdministradores":
                    form = "RemuneracaoReconhecidaAdministradoresGerenciador";
                    break;
                case "FormularioRemuneracaoOrgao":
                    form = "RemuneracaoOrgaosGerenciador";
                    break;
                case "FormularioControleAcionarioFRENovo":
                    form = "ControleAcionarioNovoGerenciador";
                    break;
                case "FormularioDistribuicaoCapitalSocial":
                    form = "DistribuicaoCapitalSocialGerenciador";
                    break;
                case "FormularioTransacoesPartesRelacionadas":
                    form = "TransacaoComParteRelacionadaGerenciador";
                    break;
                case "FormularioCapitalSocial":
                    form = "CapitalSocialGerenciador";
                    break;
                case "FormularioAumentoCapitalEmissor":
                    form = "AumentoCapitalEmissorGerenciador";
                    break;
                case "FormularioDesdobramentoGrupamentoBonificacao":
                    form = "DesdobramentoGrupamentoBonificacaoGerenciador";
                    break;
                case "FormularioReducaoCapitalEmissor":
                    form = "ReducaoCapitalEmissorGerenciador";
                    break;
                // This key maps to the 2016 "OutrosValoresMobiliariosEmitidos" handler rather than
                // to a quotation handler.
                case "FormularioCotacoesValoresMobiliarios":
                    form = "OutrosValoresMobiliariosEmitidos2016Gerenciador";
                    break;
                case "FormularioOutroValorMobiliarioEmitidoNovo":
                    form = "OutrosValoresMobiliariosEmitidosNegocios";
                    break;
                case "FormularioPlanoRecompraNovo":
                    form = "PlanoRecompraGerenciador";
                    break;
                case "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria":
                    form = "MovimentacaoValoresMobiliariosMantidosTesourariaNegocios";
                    break;
                case "FormularioValoresMobiliariosMantidosTesourariaNovo":
                    form = "MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador";   //Corrigido para pegar mesmo form do 2016
                    break;
                case "FormularioPolíticaNegociacaoValoresMobiliarios":
                    form = "NegociacaoValoresImobiliariosGerenciador";
                    break;
                //ITR
                case "ITR.FormularioDadosComposicaoCapitalITR":
                    form = "ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador";
                    break;
                case "ITR.FormularioDadosProventoDinheiroITR":
                    form = "PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador";
                    break;
                case "FormularioTextoAnexoValorMobiliario":
                    form = "AnexoTextoGerenciador";
                    break;
                case "FormularioPessoasResponsaveisConteudoSEC":
                    form = "ResponsavelConteudoFormularioSECGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|2|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|3|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|4|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|5|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|99|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|9|0":
                    form = "InfoFinaDFinGerenciador";
                    break;

                case "ITR.FormularioDemonstracaoFinanceiraITR|2|2|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|3|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|4|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|5|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|99|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|4":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|6":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|9|0":
                    form = "InfoFinaDFinGerenciador";
                    break;

                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|4":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|6":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|1":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|2":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|2|8|3":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|1":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|2":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDemonstracaoFinanceiraITR|1|8|3":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "ITR.FormularioDadosResumoITR":
                    form = "Resumo";
                    break;
                case "ITR.FormularioTextoAnexo|200_1":
                case "ITR.FormularioTextoAnexo|200_2":
                case "ITR.FormularioTextoAnexo|200_3":
                case "ITR.FormularioTextoAnexo|200_4":
                case "ITR.FormularioTextoAnexo|200_5":
                case "ITR.FormularioTextoAnexo|200_6":
                    form = "AnexoTextoNegocios";
                    break;
                case "ITR.FormularioTextoAnexo|420_1":
                case "ITR.FormularioTextoAnexo|420_2":
                case "ITR.FormularioTextoAnexo|420_3":
                case "ITR.FormularioTextoAnexo|420_4":
                case "ITR.FormularioTextoAnexo|420_5":
                case "ITR.FormularioTextoAnexo|420_6":
                    form = "AnexoTextoGerenciador";
                    break;

                // SEC
                case "FormularioDemonstracaoFinanceiraSEC|3|2|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "FormularioDemonstracaoFinanceiraSEC|3|3|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "FormularioDemonstracaoFinanceiraSEC|3|10|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "FormularioDemonstracaoFinanceiraSEC|3|11|0":
                    form = "InfoFinaDFinGerenciador";
                    break;
                case "FormularioCadastroModificacaoCarteiraCreditosVinculados":
                    form = "ModificacaoCarteiraCreditoVinculadoNegocios";
                    break;
                case "FormularioCadastroEventosGeramAmortizacao":
                    form = "EventosGeramAmortizacaoNegocios";
                    break;
                case "FREDeclaracaoDiretorPresidenteNegocios":
                    form = "FREDeclaracaoDiretorPresidenteNegocios";
                    break;
                case "FREDeclaracaoDiretorRelacoesInvestidoresNegocios":
                    form = "FREDeclaracaoDiretorRelacoesInvestidoresNegocios";
                    break;
                case "FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios":
                    form = "FREDeclaracaoDiretorPresidenteRelacoesInvestidoresNegocios";
                    break;
                case "FormularioObrigacao":
                    form = "ObrigacaoGerenciador";
                    break;
                //Novos formularios para o 2015
                case "FormularioAtivosIntangiveis":
                    form = "AtivosIntangiveisGerenciador";
                    break;
                //Novos formularios para o 2015-2016
                //Cargo Função
                case "FormularioCargoFuncaoNovo":
                case "FormularioCargoFuncaoNovo2018":
                    form = "AdministradorMembroConselhoFiscalNovoGerenciador";
                    break;
                case "FormularioMembrosNovo":
                case "FormularioMembrosNovo2018":
                    form = "MembroComiteNovoGerenciador";
                    break;
                case "FormularioRemuneracaoReconhecidaAdministradoresNovo":
                    form = "RemuneracaoReconhecidaAdministradoresNovoGerenciador";
                    break;
                case "FormularioRemuneracaoOrgaoNovo":
                    form = "RemuneracaoOrgaosNovoGerenciador";
                    break;
                case "FormularioControleAcionarioFRE2016":
                    form = "ControleAcionarioNovoGerenciador";
                    break;
                case "FormularioTransacoesPartesRelacionadasNovo":
                    form = "TransacaoComParteRelacionadaNovoGerenciador";
                    break;
                case "FormularioDireitoClasseEspecieAcao2016":
                    form = "DireitoClasseEspecieAcaoNovoGerenciador";
                    break;
                case "FormularioCotacoesValoresMobiliariosNovo":
                    form = "CotacaoValoresMobiliariosNovoGerenciador";
                    break;
                case "FormularioOutroValorMobiliarioEmitido2016":
                    form = "OutrosValoresMobiliariosEmitidos2016Gerenciador";
                    break;
                case "FormularioTitulosEmitidosNoExterior":
                    form = "TitulosEmitidosNoExteriorGerenciador";
                    break;
                case "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016":
                    form = "MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador";
                    break;
                case "FormularioNegociacaoMercadosEstrangeiros":
                    form = "NegociacaoMercadosEstrangeirosGerenciador";
                    break;
                case "FormularioNumeroTitularesValoresMobiliarios":
                    form = "NumeroTitularesValoresMobiliariosGerenciador";
                    break;

            }
            return form;
        }

        /// <summary>
        /// Metodo que obtem o caminho de instalação da client, adicionando no 
        /// caminho a pasta onde serão postados os arquivos.
        /// </summary>
        /// <returns>caminho diretorio de trabalho</returns>
        public static String ObtemPathSistema()
        {
            String webFiles = "files\\";
            FileInfo caminhoAtualVer = new FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The working folder is "Temp\files\" beside the running executable, and it is created
            // when missing. The directory must therefore be writable by the user running the
            // program.
            String stringCaminho = Directory.GetParent(Application.ExecutablePath).FullName + "\\Temp\\" + webFiles;
            if (!Directory.Exists(stringCaminho))
            {
                Directory.CreateDirectory(stringCaminho);
            }
            return stringCaminho;
        }

        /// <summary>
        /// Metodo utilizado para encriptar a Data de Controle do Protocolo 
        /// </summary>
        /// <param name="dataControle">String da data do controle</param>
        /// <returns>String da data encriptada separada por traço</returns>
        public static string EncodeDataControleProtocolo(String dataControle)
        {
            try
            {
                // DateTime.Parse uses the current thread culture, so the same string can be read
                // with day and month swapped on another machine setting.
                DateTime dtControle = DateTime.Parse(dataControle);

                int month = dtControle.Month;
                int day = dtControle.Day;
                int year = dtControle.Year;
                int hour = dtControle.Hour;
                int minute = dtControle.Minute;

                // Only the date part goes into the OLE Automation day count, so the six leading
                // characters carry whole days. Hour and minute are stored separately as minutes
                // since midnight.
                DateTime data = new DateTime(year, month, day);
                double count = data.ToOADate();

                int timeDec = (hour * 60) + (minute);
                string time = timeDec.ToString().PadLeft(4, '0');

                // Example 2020-01-01 14:30: the day count 43831 is padded to "043831", 14*60+30 =
                // 870 becomes "0870", and the result is "04383108-70". The minute figure is split
                // two and two around the hyphen, not into hours and minutes.
                return count.ToString().PadLeft(6, '0') + time.ToString().Substring(0, 2) + "-" + time.ToString().Substring(2, 2);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Metodo utilizado para decodificar data de controle
        /// </summary>
        /// <param name="codeDataControle">String da data do controle codificada</param>
        /// <returns>String da data decodificada</returns>
        public static string DeCodeDataControleProtocolo(String codeDataControle)
        {
            try
            {
                // The first six characters are the day count, and the rest, with the hyphen
                // removed, is minutes since midnight. "04383108-70" gives day 43831 (01/01/2020)
                // and 870 minutes, which is 14:30.
                string date = codeDataControle.Substring(0, 6);
                string time = codeDataControle.Substring(6).Replace("-", string.Empty);
                DateTime d = DateTime.FromOADate(Double.Parse(date));
                int h = int.Parse(time) / 60;
                int m = int.Parse(time) % 60;
                return d.ToString("dd/MM/yyyy") + " " + h.ToString("0#") + ":" + m.ToString("0#");

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Método que verifica se o nome do arquivo existe no caminho informado
        /// </summary>
        /// <param name="caminhoArquivo">caminho no qual a pasta que contém o documento está</param>
        /// <param name="nomeArquivoXml">nome do arquivo a ser verificado</param>
        /// <returns></returns>
        public static bool VerificarXmlExiste(string caminhoArquivo, string nomeArquivoXml)
        {
            var diretorio = new DirectoryInfo(caminhoArquivo);
            FileInfo[] arquivos = diretorio.GetFiles();
            bool retorno = false;
            for (int i = 0; i < arquivos.Length; i++)
            {
                // The comparison is ordinal and case-sensitive, so "A.xml" does not match "a.xml".
                // A missing folder throws DirectoryNotFoundException.
                if (arquivos[i].Name.Equals(nomeArquivoXml))
                {
                    retorno = true;
                    break;
                }
            }

            return retorno;
        }
       
    }
}
