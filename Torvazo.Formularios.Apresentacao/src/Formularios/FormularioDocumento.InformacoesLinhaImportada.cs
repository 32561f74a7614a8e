/*
 * Turns one split row of an import spreadsheet into the entity passed in as inf, as part of the
 * FormularioDocumento form. The single method first registers the row's pair of identifier codes
 * in the shared _listaDetalhes list, then branches on the file type. Financial-statement rows fill
 * account fields and up to four value columns, while Dmpl rows fill up to eight value columns
 * chosen by company type and information type. Each value cell that is copied is checked for
 * decimal format and a 19-character limit, and the description for a 100-character limit. The
 * first failed check records a message through GravarErroImportacao, tagged with the row number,
 * and the method returns null instead of the filled entity.
 */
using System;
using System.Windows.Forms;
using OVT.CustomControls;
using Excel = Microsoft.Office.Interop.Excel;

using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Controles;

using System.Drawing.Imaging;
using Torvazo.Formularios.Utilidades;
using System.Net.Security;

using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        /// <summary>
        /// Returns the same inf instance with its fields set, or null when the row is rejected. The
        /// caller must pass an inf whose runtime type matches tipoArquivo
        /// (ArquivoImportacaoDemonstracaoFinanceira or ArquivoImportacaoDmpl), because the explicit
        /// casts below would throw InvalidCastException outside any try block. identificadores
        /// needs at least two entries, and contadorLinhas is only used to tag error messages.
        /// Example: under a culture whose decimal separator is a comma, an annual row ["x", "1.01",
        /// "Ativo", "1.234,56", "", ""] yields NumeroConta "1.01" and ValorConta "1234,56", and the
        /// row is returned. Cell 0 is never read.
        /// </summary>
        private ArquivoImportacaoSecuritizadora RetornarInformacoesLinhaImportada(ArquivoImportacaoSecuritizadora inf, string[] arrValores, TipoArquivoImportacao tipoArquivo, int contadorLinhas, int[] identificadores)
        {

            // The pair built here is the key used to detect rows that repeat an information-type
            // and statement-type combination already held in _listaDetalhes.
            IdentificadoresDetalhePlanoConta ident = new IdentificadoresDetalhePlanoConta();
            ident.CodigoTipoInformacaoFinanceira = identificadores[0];
            ident.CodigoTipoDemonstracaoFinanceira = identificadores[1];

            //se a conta veio duplicada, nao salvar no cadastro principal
            int contador = -1;
            // Exists is true when some stored entry already has the same two codes. Because the
            // list is a field, the lookup spans every row registered by earlier calls, not just
            // this row.
            bool salvarRegistro = _listaDetalhes.Exists(delegate(IdentificadoresDetalhePlanoConta a)
            {
                contador++;
                if (a.CodigoTipoInformacaoFinanceira == ident.CodigoTipoInformacaoFinanceira && a.CodigoTipoDemonstracaoFinanceira == ident.CodigoTipoDemonstracaoFinanceira)
                {
                    return true;
                }
                return false;
            });

            // Only a new pair is appended, so _listaDetalhes keeps one entry per combination; two
            // rows that both carry codes (1, 2) add a single entry. This runs before any field is
            // validated, so a pair is recorded even when the row is later rejected and the method
            // returns null.
            if (!salvarRegistro)
            {
                _listaDetalhes.Add(ident);
            }


            String cod;
            // Each handled file type has its own column layout, and any other value is rejected by
            // the final else.
            if (tipoArquivo == TipoArquivoImportacao.DemonstracaoFinanceira)
            {
                // GetHashCode on an int-based enum yields its numeric value, so this compares
                // CodigoTipoDocumento with the annual form's code. Every other document type takes
                // the trimestre-dependent branch below.
                if (CodigoTipoDocumento == TipoDocumento.FormularioDemonstracaoFinanceiraAnual.GetHashCode())
                {
                    ((ArquivoImportacaoDemonstracaoFinanceira)inf).CodigoTipoInformacaoFinanceira = identificadores[0].ToString();
                    ((ArquivoImportacaoDemonstracaoFinanceira)inf).CodigoTipoDemonstracaoFinanceira = identificadores[1].ToString();
                    ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta = arrValores[1].Trim();
                    ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta = arrValores[2].Trim();
                    // Cells 1 and 2 are read above outside any try block, so a row with fewer than
                    // three cells throws to the caller instead of being logged.
                    cod = ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta;

                    #region Validação de campos

                    // Each value column follows the same pattern. The cell is trimmed, every '.'
                    // is removed and the result is stored, then decimal.Parse is called only to
                    // test the format, and its result is discarded. The stored string keeps its
                    // sign and comma, so "-1.234.567,89" becomes "-1234567,89". An empty or null
                    // cell skips the block and leaves the property as it was on inf.
                    try
                    {
                        // A row with only three cells makes arrValores[3] throw
                        // IndexOutOfRangeException inside this try, so the catch below reports it
                        // as an invalid value rather than a missing column.
                        if (!string.IsNullOrEmpty(arrValores[3]))
                        {
                            ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta = arrValores[3].Trim().Replace(".", "");
                            // decimal.Parse uses the thread's current culture, so whether a comma
                            // is accepted as the decimal separator depends on regional settings.
                            // Removing the dots first means "1.234,56" reaches the parser as
                            // "1234,56".
                            decimal.Parse(((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta);

                            // The limit counts characters of the stored text, including any sign
                            // and comma, not digits: "1234567890123456789,5" has 21 characters and
                            // is rejected even though it parses. Because the length test comes
                            // after Parse, an over-long value that also fails to parse gets the
                            // invalid-value message instead.
                            if (((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - VALOR_CONTA: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta, contadorLinhas);
                                return null;

                            }
                        }
                    }
                    catch
                    {
                        // Any exception in the try, from a missing cell or a bad format, lands
                        // here. The method returns right after, so later columns of the row are
                        // not checked and qtdeErros grows by exactly one for the row.
                        qtdeErros = qtdeErros + 1;
                        GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - VALOR_INVALIDO_VALOR_CONTA").DescricaoLiteral + " : " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta, contadorLinhas);
                        return null;
                    }

                    // Same checks for cell 4, stored in ValorConta2. This runs only when cell 3
                    // passed, so one row produces at most one error message.
                    try
                    {
                        if (!string.IsNullOrEmpty(arrValores[4]))
                        {
                            ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2 = arrValores[4].Trim().Replace(".", "");
                            decimal.Parse(((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2);

                            if (((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - VALOR_CONTA: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2, contadorLinhas);
                                return null;
                            }
                        }
                    }
                    catch
                    {
                        qtdeErros = qtdeErros + 1;
                        GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - VALOR_INVALIDO_VALOR_CONTA").DescricaoLiteral + " : " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2, contadorLinhas);
                        return null;
                    }

                    // Cell 5, stored in ValorConta3, is checked in the annual layout regardless of
                    // the trimestre, unlike the non-annual branch.
                    try
                    {
                        if (!string.IsNullOrEmpty(arrValores[5]))
                        {
                            ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3 = arrValores[5].Trim().Replace(".", "");
                            decimal.Parse(((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3);

                            if (((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - VALOR_CONTA: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3, contadorLinhas);
                                return null;
                            }
                        }
                    }
                    catch
                    {
                        qtdeErros = qtdeErros + 1;
                        GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - VALOR_INVALIDO_VALOR_CONTA").DescricaoLiteral + " : " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3, contadorLinhas);
                        return null;
                    }

                    // The description is checked last, after all value columns, against a
                    // 100-character limit on the trimmed text. A 101-character description fails
                    // even when every value is valid.
                    if (((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta.Length > 100)
                    {
                        qtdeErros = qtdeErros + 1;
                        GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "100") + " - DESCRICAO CONTA ", contadorLinhas);
                        return null;
                    }
                    #endregion



                }
                else
                {
                    // The trimestre number comes from _periodoDemonstracaoFinanceiraGerenciador
                    // and decides how many value columns are read: cells 3 and 4 always, cells 5
                    // and 6 only when it is 2 or 3. Convert.ToInt32 runs outside any try, so a
                    // failed conversion throws to the caller.
                    int trimestre = Convert.ToInt32(_periodoDemonstracaoFinanceiraGerenciador.RetornarNumeroTrimestreItr());

                    ((ArquivoImportacaoDemonstracaoFinanceira)inf).CodigoTipoInformacaoFinanceira = identificadores[0].ToString();
                    ((ArquivoImportacaoDemonstracaoFinanceira)inf).CodigoTipoDemonstracaoFinanceira = identificadores[1].ToString();
                    ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta = arrValores[1].Trim();
                    ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta = arrValores[2].Trim();
                    // The account fields are assigned exactly as in the annual branch; only the
                    // set of value columns differs.
                    cod = ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta;

                    #region Validação de campos

                    // Cell 3 is read for every trimestre. A row that lacks it is caught below and
                    // logged as an invalid value.
                    try
                    {
                        if (!string.IsNullOrEmpty(arrValores[3]))
                        {
                            ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta = arrValores[3].Trim().Replace(".", "");
                            decimal.Parse(((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta);

                            if (((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - VALOR_CONTA: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta, contadorLinhas);
                                return null;

                            }
                        }
                    }
                    catch
                    {
                        qtdeErros = qtdeErros + 1;
                        GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - VALOR_INVALIDO_VALOR_CONTA").DescricaoLiteral + ": " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta, contadorLinhas);
                        return null;
                    }

                    // Cell 4 goes into ValorConta2 for every trimestre. A row that passed cell 3
                    // but has only four cells is reported here as an invalid value.
                    try
                    {
                        if (!string.IsNullOrEmpty(arrValores[4]))
                        {
                            ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2 = arrValores[4].Trim().Replace(".", "");
                            decimal.Parse(((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2);

                            if (((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - VALOR_CONTA: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2, contadorLinhas);
                                return null;
                            }
                        }
                    }
                    catch
                    {
                        qtdeErros = qtdeErros + 1;
                        GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("VALOR_INVALIDO_VALOR_CONTA").DescricaoLiteral + " : " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta2, contadorLinhas);
                        return null;
                    }

                    // For any trimestre other than 2 or 3, cells 5 and 6 are neither read nor
                    // validated, so ValorConta3 and ValorConta4 keep whatever inf already held.
                    // For 2 or 3, a row needs at least six cells, or the catch below logs an
                    // invalid value.
                    if (trimestre == 2 || trimestre == 3)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(arrValores[5]))
                            {
                                ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3 = arrValores[5].Trim().Replace(".", "");
                                decimal.Parse(((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3);

                                if (((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3.Length > 19)
                                {
                                    qtdeErros = qtdeErros + 1;
                                    GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - VALOR_CONTA: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3, contadorLinhas);
                                    return null;
                                }
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("VALOR_INVALIDO_VALOR_CONTA").DescricaoLiteral + " : " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta3, contadorLinhas);
                            return null;
                        }

                        // Cell 6 is optional even in trimestre 2 or 3. The Length test lets a
                        // six-cell row pass without a fourth value, while a seven-cell row has
                        // that cell parsed into ValorConta4.
                        try
                        {
                            if (arrValores.Length > 6)
                            {
                                if (!string.IsNullOrEmpty(arrValores[6]))
                                {
                                    ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta4 = arrValores[6].Trim().Replace(".", "");
                                    decimal.Parse(((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta4);

                                    if (((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta4.Length > 19)
                                    {
                                        qtdeErros = qtdeErros + 1;
                                        GravarErroImportacao("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - VALOR_CONTA: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta4, contadorLinhas);
                                        return null;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - VALOR_INVALIDO_VALOR_CONTA").DescricaoLiteral + " : " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta4, contadorLinhas);
                            return null;
                        }
                    }

                    // This is the same 100-character description limit as the annual branch,
                    // applied after the value columns. A row with both a bad value and a long
                    // description therefore reports only the value error.
                    if (((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta.Length > 100)
                    {
                        qtdeErros = qtdeErros + 1;
                        GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "100") + " - DESCRICAO_CONTA", contadorLinhas);
                        return null;
                    }
                    #endregion

                }
            }
            else if (tipoArquivo == TipoArquivoImportacao.Dmpl)
            {
                // The company type, together with the information type code, decides how many
                // cells a Dmpl row has and which properties are validated below. Dmpl rows store
                // only the first identifier; identificadores[1] serves only the duplicate pair
                // above.
                int tipoEmp = _formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa();
                ((ArquivoImportacaoDmpl)inf).CodigoTipoInformacaoFinanceira = identificadores[0].ToString();
                ((ArquivoImportacaoDmpl)inf).NumeroConta = arrValores[1].Trim();
                ((ArquivoImportacaoDmpl)inf).DescricaoConta = arrValores[2].Trim();
                // Cells 3 to 8 are read with no try around them, so a Dmpl row needs at least nine
                // cells or the indexing throws to the caller. Each non-empty cell is trimmed and
                // stored without removing dots, unlike the financial-statement branch, so any dots
                // stay in the text that is parsed and counted against the 19-character limit
                // later.
                if (!string.IsNullOrEmpty(arrValores[3]))
                    ((ArquivoImportacaoDmpl)inf).ValorConta1 = String.Format("{0:0.##}", arrValores[3].Trim());//Capital Social Integralizado
                if (!string.IsNullOrEmpty(arrValores[4]))
                    ((ArquivoImportacaoDmpl)inf).ValorConta2 = String.Format("{0:0.##}", arrValores[4].Trim());//Reservas de Capital
                if (!string.IsNullOrEmpty(arrValores[5]))
                    ((ArquivoImportacaoDmpl)inf).ValorConta3 = String.Format("{0:0.##}", arrValores[5].Trim());//Reservas de Reavaliação / Reservas de Lucros
                if (!string.IsNullOrEmpty(arrValores[6]))
                    ((ArquivoImportacaoDmpl)inf).ValorConta4 = String.Format("{0:0.##}", arrValores[6].Trim());//Lucros ou Preuizos Acumulados
                if (!string.IsNullOrEmpty(arrValores[7]))
                    ((ArquivoImportacaoDmpl)inf).ValorConta5 = String.Format("{0:0.##}", arrValores[7].Trim());//Outros Resultados Abrangentes
                if (!string.IsNullOrEmpty(arrValores[8]))
                    ((ArquivoImportacaoDmpl)inf).ValorConta6 = String.Format("{0:0.##}", arrValores[8].Trim());//Patrimonio Liquido

                // Cell 9 is read only for the standard information type of an insurer
                // (Seguradora). It is also read, together with cell 10, for consolidated
                // information of any company type, through the else-if. Such rows need ten or
                // eleven cells respectively, and other combinations leave ValorConta7 and
                // ValorConta8 untouched.
                if (Convert.ToInt32(((ArquivoImportacaoDmpl)inf).CodigoTipoInformacaoFinanceira) == TipoInformacaoFinanceira.Padrao.GetHashCode() && tipoEmp == TipoEmpresa.Seguradora.GetHashCode())
                {
                    if (!string.IsNullOrEmpty(arrValores[9]))
                        ((ArquivoImportacaoDmpl)inf).ValorConta7 = String.Format("{0:0.##}", arrValores[9].Trim());//Outros
                }
                else if (Convert.ToInt32(((ArquivoImportacaoDmpl)inf).CodigoTipoInformacaoFinanceira) == TipoInformacaoFinanceira.Consolidada.GetHashCode())
                {
                    if (!string.IsNullOrEmpty(arrValores[9]))
                        ((ArquivoImportacaoDmpl)inf).ValorConta7 = String.Format("{0:0.##}", arrValores[9].Trim());//JOE
                    if (!string.IsNullOrEmpty(arrValores[10]))
                        ((ArquivoImportacaoDmpl)inf).ValorConta8 = String.Format("{0:0.##}", arrValores[10].Trim());//Outros
                }


                #region Validação de campos

                // For Dmpl the description is validated first, before any value column, which is
                // the reverse of the financial-statement order. A 101-character description is
                // rejected without parsing any value.
                if (((ArquivoImportacaoDmpl)inf).DescricaoConta.Length > 100)
                {
                    qtdeErros = qtdeErros + 1;
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "100") + " - DESCRICAO_CONTA - Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta, contadorLinhas);
                    return null;
                }

                // Validation reads the stored properties rather than the cells, so a property that
                // is still empty is skipped. Here the length limit of 19 includes any dots and
                // comma kept in the text, so "1.234.567,89" counts 12 characters.
                if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta1))
                    try
                    {
                        // The parsed result is discarded; only the exception matters, and it is
                        // caught below and reported with the column's label.
                        decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta1);
                        if (((ArquivoImportacaoDmpl)inf).ValorConta1.Length > 19)
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                            return null;
                        }
                    }
                    catch
                    {
                        qtdeErros = qtdeErros + 1;
                        GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - Capital Social Integralizado ", contadorLinhas);
                        return null;
                    }

                // Columns 1 and 2 are validated the same way for every company and information
                // type; which of the remaining columns are checked depends on the branch below.
                if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta2))
                    try
                    {
                        decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta2);
                        if (((ArquivoImportacaoDmpl)inf).ValorConta2.Length > 19)
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                            return null;
                        }
                    }
                    catch
                    {
                        qtdeErros = qtdeErros + 1;
                        GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - Reserva de Capital  : " + ((ArquivoImportacaoDmpl)inf).ValorConta2, contadorLinhas);
                        return null;
                    }
                // This uses the same test that decided whether cell 9 was read. Standard
                // information for an insurer validates ValorConta3 through ValorConta7 here. Every
                // other combination validates ValorConta3 through ValorConta6 in the else block
                // and leaves ValorConta7 and ValorConta8 to the consolidated check that follows.
                if (tipoEmp == TipoEmpresa.Seguradora.GetHashCode() && Convert.ToInt32(((ArquivoImportacaoDmpl)inf).CodigoTipoInformacaoFinanceira) == TipoInformacaoFinanceira.Padrao.GetHashCode())
                {
                    #region validacao padrao seguradora
                    // Only a non-empty property is checked, so an insurer row with an empty cell 5
                    // passes this block untouched and moves on to ValorConta4.
                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta3))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta3);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta3.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - Reservas de Reavaliação : " + ((ArquivoImportacaoDmpl)inf).ValorConta3, contadorLinhas);
                            return null;
                        }

                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta4))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta4);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta4.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - VALOR_LUCROS_PREJUIZOS_ACUMULADOS  : " + ((ArquivoImportacaoDmpl)inf).ValorConta4, contadorLinhas);
                            return null;
                        }

                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta5))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta5);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta5.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - Lucros / Prejuízos Acumulados  : " + ((ArquivoImportacaoDmpl)inf).ValorConta5, contadorLinhas);
                            return null;
                        }

                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta6))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta6);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta6.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - Ajustes de Avaliação Patrimonial  : " + ((ArquivoImportacaoDmpl)inf).ValorConta6, contadorLinhas);
                            return null;
                        }

                    // ValorConta7 is filled only in this case and the consolidated one, because
                    // cell 9 was read only for those two combinations.
                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta7))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta7);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta7.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - Total do Patrimônio Líquido :" + ((ArquivoImportacaoDmpl)inf).ValorConta7, contadorLinhas);
                            return null;
                        }
                    #endregion
                }
                else
                {
                    #region validacao outros segmentos
                    // For all other combinations, including consolidated rows of any company type,
                    // the same parse-then-length checks run on ValorConta3 to ValorConta6.
                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta3))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta3);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta3.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - VALOR_INVALIDO").DescricaoLiteral + " - Reservas de Lucro  : " + ((ArquivoImportacaoDmpl)inf).ValorConta3, contadorLinhas);
                            return null;
                        }


                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta4))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta4);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta4.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - VALOR_INVALIDO").DescricaoLiteral + " - Lucros ou Prejuízos Acumulados : " + ((ArquivoImportacaoDmpl)inf).ValorConta4, contadorLinhas);
                            return null;
                        }

                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta5))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta5);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta5.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - VALOR_INVALIDO").DescricaoLiteral + " - Outros Resultados Abrangentes : " + ((ArquivoImportacaoDmpl)inf).ValorConta5, contadorLinhas);
                            return null;
                        }

                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta6))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta6);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta6.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - VALOR_INVALIDO").DescricaoLiteral + " - Patrimônio Líquido  : " + ((ArquivoImportacaoDmpl)inf).ValorConta6, contadorLinhas);
                            return null;
                        }
                    #endregion
                }

                // Rows whose information type code equals the consolidated code get two more
                // checks, on ValorConta7 and ValorConta8, read earlier from cells 9 and 10.
                if (Convert.ToInt32(((ArquivoImportacaoDmpl)inf).CodigoTipoInformacaoFinanceira) == TipoInformacaoFinanceira.Consolidada.GetHashCode())
                {
                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta7))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta7);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta7.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - VALOR_INVALIDO").DescricaoLiteral + " - Participação dos Não Controladores  : " + ((ArquivoImportacaoDmpl)inf).ValorConta7, contadorLinhas);
                            return null;
                        }

                    // This is the last Dmpl check; once it passes, the row falls through to the
                    // final return of inf.
                    if (!string.IsNullOrEmpty(((ArquivoImportacaoDmpl)inf).ValorConta8))
                        try
                        {
                            decimal.Parse(((ArquivoImportacaoDmpl)inf).ValorConta8);
                            if (((ArquivoImportacaoDmpl)inf).ValorConta8.Length > 19)
                            {
                                qtdeErros = qtdeErros + 1;
                                GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "19") + " - LTV_INDICE", contadorLinhas);
                                return null;
                            }
                        }
                        catch
                        {
                            qtdeErros = qtdeErros + 1;
                            GravarErroImportacao(LiteralTraduzida("Conta: " + ((ArquivoImportacaoDmpl)inf).NumeroConta + " - VALOR_INVALIDO").DescricaoLiteral + " - Patrimônio Líquido Consolidado : " + ((ArquivoImportacaoDmpl)inf).ValorConta8, contadorLinhas);
                            return null;
                        }
                }
                #endregion

            }
            else
            {
                // Any tipoArquivo other than the two handled types is rejected for every row.
                // Unlike the other rejections, this path records the message without incrementing
                // qtdeErros.
                GravarErroImportacao("Tipo de arquivo não conhecido", contadorLinhas);
                return null;
            }



            // This is reached only when every applicable check passed. The returned object is the
            // same inf passed in, now filled, so the caller tells success from rejection by
            // comparing the result with null.
            return inf;
        }
    }
}
