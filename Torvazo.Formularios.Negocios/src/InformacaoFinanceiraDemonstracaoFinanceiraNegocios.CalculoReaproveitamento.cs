/*
 * Checks column sums and simple left-to-right equations on financial form data, and copies
 * financial entries from an earlier document into a new one while shifting or clearing values by
 * period. CalcularSomaColunas and CalcularEquacao are standalone checks that return true only when
 * a computed total equals an expected value. ReaproveitarFormularioITRDFP drives the copy. It
 * loads both documents' forms and goes on only when both companies share a TipoEmpresa. It reads
 * the reusable entries while the shared _numeroSequencialDocumento field holds the old number,
 * adjusts column values by the new document's type code and periods, then sets the field to the
 * new number right before saving.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios
{
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase
    {
        /// <summary>
        /// Parses a formula such as "c1+c2=c3". The part before the first '=' is split on '+' into
        /// column tokens, and the part after it names the result column. Returns true when the
        /// listed columns add up to the result column. Tokens are compared upper-cased, so "c1"
        /// matches C1. Tokens outside C1..C10, including ones with surrounding spaces, add nothing.
        /// </summary>
        private bool CalcularSomaColunas(InformacoesFinanceirasEspelho iFinanceirasEspelho, string formula) {
            // A null entity returns false before the formula is read. A null formula is not
            // checked here and fails at the first Split below.
            if(iFinanceirasEspelho == null) {
                return false;
            }

            #region [ Calcula ]

            // Stays true unless the two sums differ at the end.
            bool resultado = true;

            decimal somaColunasTotal = 0;

            decimal somaColunaResultado = 0;

            const char QUEBRA_FORMULA = '=';

            const char QUEBRA_SOMA = '+';

            const String COLUNA_1 = "C1";

            const String COLUNA_2 = "C2";

            const String COLUNA_3 = "C3";

            const String COLUNA_4 = "C4";

            const String COLUNA_5 = "C5";

            const String COLUNA_6 = "C6";

            const String COLUNA_7 = "C7";

            const String COLUNA_8 = "C8";

            const String COLUNA_9 = "C9";

            const String COLUNA_10 = "C10";

            // Repeated tokens count each time, so "C1+C1=C2" adds ValorColuna1 twice.
            String[] formulaArray = formula.Split(QUEBRA_FORMULA)[0].Split(QUEBRA_SOMA);

            // Takes only the text between the first and second '='. When formula has no '=', Split
            // returns one element, so this index throws IndexOutOfRangeException.
            String colunaFinal = formula.Split(QUEBRA_FORMULA)[1];

            foreach(String coluna in formulaArray) {
                String colunaAtual = coluna.ToUpper();

                switch(colunaAtual) {
                    case COLUNA_1:
                        // Empty or null values are written back as "0" on the entity itself, so
                        // the check changes the caller's object as well as reading it. Values are
                        // parsed with the current culture, and a non-numeric value makes
                        // Convert.ToDecimal throw FormatException.
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna1)) {
                            iFinanceirasEspelho.ValorColuna1 = "0";
                        }
                        // Example: for "C1+C2=C3" with ValorColuna1 "10", ValorColuna2 empty and
                        // ValorColuna3 "10", ValorColuna2 becomes "0" and the total is 10 + 0 =
                        // 10. This matches the result column, so the method returns true.
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna1);
                        break;
                    case COLUNA_2:
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna2)) {
                            iFinanceirasEspelho.ValorColuna2 = "0";
                        }
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna2);
                        break;
                    case COLUNA_3:
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna3)) {
                            iFinanceirasEspelho.ValorColuna3 = "0";
                        }
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna3);
                        break;
                    case COLUNA_4:
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna4)) {
                            iFinanceirasEspelho.ValorColuna4 = "0";
                        }
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna4);
                        break;
                    case COLUNA_5:
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna5)) {
                            iFinanceirasEspelho.ValorColuna5 = "0";
                        }
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna5);
                        break;
                    case COLUNA_6:
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna6)) {
                            iFinanceirasEspelho.ValorColuna6 = "0";
                        }
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna6);
                        break;
                    case COLUNA_7:
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna7)) {
                            iFinanceirasEspelho.ValorColuna7 = "0";
                        }
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna7);
                        break;
                    case COLUNA_8:
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna8)) {
                            iFinanceirasEspelho.ValorColuna8 = "0";
                        }
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna8);
                        break;
                    case COLUNA_9:
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna9)) {
                            iFinanceirasEspelho.ValorColuna9 = "0";
                        }
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna9);
                        break;
                    case COLUNA_10:
                        if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna10)) {
                            iFinanceirasEspelho.ValorColuna10 = "0";
                        }
                        somaColunasTotal = somaColunasTotal + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna10);
                        break;
                }
            }

            String colunaResultado = colunaFinal.ToUpper();

            // The result column gets the same empty-to-"0" treatment. If it names no column from
            // C1 to C10, somaColunaResultado stays 0, and the check passes only when the listed
            // columns sum to 0.
            switch(colunaResultado) {
                case COLUNA_1:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna1)) {
                        iFinanceirasEspelho.ValorColuna1 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna1);
                    break;
                case COLUNA_2:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna2)) {
                        iFinanceirasEspelho.ValorColuna2 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna2);
                    break;
                case COLUNA_3:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna3)) {
                        iFinanceirasEspelho.ValorColuna3 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna3);
                    break;
                case COLUNA_4:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna4)) {
                        iFinanceirasEspelho.ValorColuna4 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna4);
                    break;
                case COLUNA_5:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna5)) {
                        iFinanceirasEspelho.ValorColuna5 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna5);
                    break;
                case COLUNA_6:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna6)) {
                        iFinanceirasEspelho.ValorColuna6 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna6);
                    break;
                case COLUNA_7:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna7)) {
                        iFinanceirasEspelho.ValorColuna7 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna7);
                    break;
                case COLUNA_8:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna8)) {
                        iFinanceirasEspelho.ValorColuna8 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna8);
                    break;
                case COLUNA_9:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna9)) {
                        iFinanceirasEspelho.ValorColuna9 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna9);
                    break;
                case COLUNA_10:
                    if(String.IsNullOrEmpty(iFinanceirasEspelho.ValorColuna10)) {
                        iFinanceirasEspelho.ValorColuna10 = "0";
                    }
                    somaColunaResultado = somaColunaResultado + Convert.ToDecimal(iFinanceirasEspelho.ValorColuna10);
                    break;
            }
            colunaFinal = "ValorColuna" + colunaFinal.Substring(1, (colunaFinal.Length - 1));

            // Exact decimal comparison, with no tolerance for rounding differences.
            if(somaColunasTotal != somaColunaResultado) {
                resultado = false;
            }

            return resultado;
      
            #endregion
        }

        /// <summary>
        /// Evaluates an equation whose numbers and operators are separated by '|'. It works
        /// strictly left to right with no operator precedence and returns true only when the
        /// outcome equals resultado. Example: "10|+|5|*|2" gives 10, then 15, then 30, so it
        /// matches 30 and not 20.
        /// </summary>
        private bool CalcularEquacao(string equacao, Decimal resultado) {
            // A null or empty equation returns false without any evaluation.
            if(String.IsNullOrEmpty(equacao)) {
                return false;
            }

            const String PIPE = "|";

            String[] equacaoCompleta = equacao.Split(Convert.ToChar(PIPE));
            bool resultadoFinal = true;
            decimal somaResultado = 0;

            // Each token is first tried as a number. An operator token fails the conversion and is
            // handled in the catch, which applies it to the token right after it.
            for(int i = 0; i < equacaoCompleta.Length; i++) {
                try {
                    Decimal numero = Convert.ToDecimal(equacaoCompleta[i]);
                    // Only the leading number seeds the sum. Numbers at later positions are
                    // skipped here because the operator before them has already used them, so
                    // "3|4" evaluates to 3.
                    if(i == 0) {
                        somaResultado = somaResultado + numero;
                    }
                } catch(Exception) {
                    // Unknown non-numeric tokens fall through and change nothing. An operator as
                    // the last token reads past the array end; a non-numeric operand or a zero
                    // divisor also throws. These exceptions arise inside the catch block, so they
                    // leave the method.
                    switch(equacaoCompleta[i]) {
                        case "+":
                            somaResultado = somaResultado + Convert.ToDecimal(equacaoCompleta[i + 1]);
                            break;
                        case "-":
                            somaResultado = somaResultado - Convert.ToDecimal(equacaoCompleta[i + 1]);
                            break;
                        case "/":
                            somaResultado = somaResultado / Convert.ToDecimal(equacaoCompleta[i + 1]);
                            break;
                        case "*":
                            somaResultado = somaResultado * Convert.ToDecimal(equacaoCompleta[i + 1]);
                            break;
                    }
                }
            }

            // Exact decimal comparison against the expected value.
            if(somaResultado != resultado) {
                resultadoFinal = false;
            }

            return resultadoFinal;

        }

        /// <summary>
        /// Copies the reusable financial entries into document numeroSequencialDocumentoNovo,
        /// taking them while the shared field points at numeroSequencialDocumentoAntigo. Nothing is
        /// saved when the two forms' company types differ, when Selecionar returns no new document,
        /// or when its type code is neither 3 nor 4 on the non-FRE path.
        /// </summary>
        public void ReaproveitarFormularioITRDFP(
            long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo) {
            IList<PeriodoDemonstracaoFinanceira> listaPeriodosFinal = null;
            PeriodoDemonstracaoFinanceira periodoExerc = null;

            // The field is set to the old number before any loading below. It is switched to the
            // new number only immediately before each save call. ListarReaproveitamento and the
            // save methods get no document number argument, only this field set beforehand.
            _numeroSequencialDocumento = numeroSequencialDocumentoAntigo;

            DocumentoNegocios objDocumentoNegocios = new DocumentoNegocios();
            Documento documentoProprietario = objDocumentoNegocios.Selecionar(numeroSequencialDocumentoNovo);

            FormularioDemonstracaoFinanceiraNegocios objFormDemonstracaoFinanceiraNegocios =
              new FormularioDemonstracaoFinanceiraNegocios(numeroSequencialDocumentoNovo);

            FormularioDemonstracaoFinanceira objFormDemonstFinanceiraNovo = new FormularioDemonstracaoFinanceira();
            FormularioDemonstracaoFinanceira objFormDemonstFinanceiraAntigo = new FormularioDemonstracaoFinanceira();

            objFormDemonstFinanceiraNovo = objFormDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida();
            // The same business-object variable is replaced by one for the old document, so both
            // forms are loaded before the comparison.
            objFormDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(numeroSequencialDocumentoAntigo);
            objFormDemonstFinanceiraAntigo = objFormDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida();

            // Reuse goes on only when both documents' companies have the same TipoEmpresa.
            // Otherwise the method returns without saving anything.
            if(objFormDemonstFinanceiraNovo.Documento.CompanhiaAberta.TipoEmpresa ==
                  objFormDemonstFinanceiraAntigo.Documento.CompanhiaAberta.TipoEmpresa) {
                // These flags record which period numbers from 1 to 6 exist in the new document,
                // for type code 3. The Aux flags cover periods 1 to 3 for type code 4.
                bool temPeriodo1 = false;
                bool temPeriodo2 = false;
                bool temPeriodo3 = false;
                bool temPeriodo4 = false;
                bool temPeriodo5 = false;
                bool temPeriodo6 = false;

                bool temPeriodo1Aux = false;
                bool temPeriodo2Aux = false;
                bool temPeriodo3Aux = false;

                if(documentoProprietario != null) {

                    // Obtém Entidades necessárias
                    // Período da demonstração financeira novo
                    using(PeriodoDemonstracaoFinanceiraDados objPeriodoDemonstracaoFinanceiraDados =
                      new PeriodoDemonstracaoFinanceiraDados(Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8")) {
                        // Period list of the new document. Both type-code branches set their flags
                        // from it, and the data object is disposed right after reading.
                        listaPeriodosFinal = objPeriodoDemonstracaoFinanceiraDados.Listar(numeroSequencialDocumentoNovo);
                    }

                    using(InformacaoFinanceiraDemonstracaoFinanceiraDados
                      objInformacaoFinanceiraDemonstracaoFinanceiraDados =
                          new InformacaoFinanceiraDemonstracaoFinanceiraDados(Database,
                                                                              ASSINATURA_INFO_FINAN_DEMONS_FINAN)) {
                        List<InformacaoFinanceiraDemonstracaoFinanceira> listaInfosNova1 =
                          new List<InformacaoFinanceiraDemonstracaoFinanceira>();

                        // The loops below change these entry objects in place, and this same list
                        // is what gets saved.
                        listaInfosNova1.AddRange(ListarReaproveitamento());                       

                        // When VerificarNovaVersaoFRE returns true, the list is saved unchanged
                        // through SalvarImportacao. Otherwise the period adjustments for type
                        // codes 3 and 4 apply; they are separate ifs, so any other code saves
                        // nothing on this path.
                        if(!VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo)) {
                            if(documentoProprietario.CodigoTipoDocumento == 3) {
                                using(PeriodoDemonstracaoFinanceiraDados objPeriodoDemonstracaoFinanceiraDados =
                                  new PeriodoDemonstracaoFinanceiraDados(Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8")) {
                                    // Period 1 of the old document. Its start date is compared
                                    // with the new document's period 1 below.
                                    periodoExerc = objPeriodoDemonstracaoFinanceiraDados.Selecionar(
                                      numeroSequencialDocumentoAntigo, 1);
                                }

                                // If the new document has no period 1, this empty instance remains
                                // and its DataInicioPeriodo is compared instead. With several
                                // period 1 entries, the last one wins.
                                PeriodoDemonstracaoFinanceira periodoExercAtualTmp = new PeriodoDemonstracaoFinanceira();
                                foreach(PeriodoDemonstracaoFinanceira periodoAtual in listaPeriodosFinal) {
                                    if(periodoAtual.NumeroIdentificacaoPeriodo == 1) {
                                        temPeriodo1 = true;
                                        periodoExercAtualTmp = periodoAtual;
                                    } else if(periodoAtual.NumeroIdentificacaoPeriodo == 2) {
                                        temPeriodo2 = true;
                                    } else if(periodoAtual.NumeroIdentificacaoPeriodo == 3) {
                                        temPeriodo3 = true;
                                    } else if(periodoAtual.NumeroIdentificacaoPeriodo == 4) {
                                        temPeriodo4 = true;
                                    } else if(periodoAtual.NumeroIdentificacaoPeriodo == 5) {
                                        temPeriodo5 = true;
                                    } else if(periodoAtual.NumeroIdentificacaoPeriodo == 6) {
                                        temPeriodo6 = true;
                                    }
                                }

                                // Lista de informações financeiras
                                foreach(InformacaoFinanceiraDemonstracaoFinanceira informacaoAtual in listaInfosNova1) {
                                    // The condition depends only on the two period-1 start dates
                                    // and not on informacaoAtual, so every entry takes the same
                                    // branch. With equal start dates, the period 1 and period 3
                                    // values are kept. Periods 2, 4, 5 and 6 are zeroed only when
                                    // the new document has them.
                                    if(periodoExercAtualTmp.DataInicioPeriodo == periodoExerc.DataInicioPeriodo) {
                                        foreach(
                                          ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaInfo in informacaoAtual.ColunasInformacaoFinanceiraDemonstracaoFinanceira) {
                                            if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 2 && temPeriodo2) {
                                                colunaInfo.ValorConta = decimal.Zero;
                                            }
                                            if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 4 && temPeriodo4) {
                                                colunaInfo.ValorConta = decimal.Zero;
                                            }
                                            if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 5 && temPeriodo5) {
                                                colunaInfo.ValorConta = decimal.Zero;
                                            }
                                            if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 6 && temPeriodo6) {
                                                colunaInfo.ValorConta = decimal.Zero;
                                            }
                                        }
                                    } else {
                                        // Different start date: period 2 is always cleared, and
                                        // period 3 takes the value the period 1 column held before
                                        // it was zeroed, which happens when the new document has
                                        // period 3. If no period 1 column
                                        // came before, period 3 takes the value of an empty
                                        // instance.
                                        ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasInfoAtualPeriodo1 =
                                          new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                        var valorPeriodo1 = colunasInfoAtualPeriodo1.ValorConta;

                                        foreach(
                                          ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaInfo in informacaoAtual.ColunasInformacaoFinanceiraDemonstracaoFinanceira) {
                                            // When the new document lacks period 3, the period 1
                                            // column is left unchanged, because the else-if tests
                                            // for 2 and 3 do not match it. Example with period 3
                                            // present and columns in order 1, 2, 3 holding 100, 80
                                            // and 50: they become 0, 0 and 100.
                                            if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 1 && temPeriodo3) {
                                                valorPeriodo1 = colunaInfo.ValorConta;
                                                colunaInfo.ValorConta = decimal.Zero;
                                                colunasInfoAtualPeriodo1 = colunaInfo;
                                            } else if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 2) {
                                                colunaInfo.ValorConta = decimal.Zero;
                                            } else if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 3) {
                                                colunaInfo.ValorConta = valorPeriodo1;
                                            }
                                            // Periods 4, 5 and 6 are cleared as in the equal-date
                                            // branch, and only when the new document has them.
                                            if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 4 && temPeriodo4) {
                                                colunaInfo.ValorConta = decimal.Zero;
                                            }
                                            if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 5 && temPeriodo5) {
                                                colunaInfo.ValorConta = decimal.Zero;
                                            }
                                            if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 6 && temPeriodo6) {
                                                colunaInfo.ValorConta = decimal.Zero;
                                            }
                                        }
                                    }
                                }

                                // The field moves to the new document only now, after all
                                // adjustments and just before saving.
                                _numeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                SalvarReaproveitar(listaInfosNova1);
                            }
                            if(documentoProprietario.CodigoTipoDocumento == 4) {
                                // Only periods 1 to 3 matter for this type code. The flags record
                                // their presence in the new document.
                                foreach(PeriodoDemonstracaoFinanceira periodoAtual in listaPeriodosFinal) {
                                    if(periodoAtual.NumeroIdentificacaoPeriodo == 1) {
                                        temPeriodo1Aux = true;
                                    } else if(periodoAtual.NumeroIdentificacaoPeriodo == 2) {
                                        temPeriodo2Aux = true;
                                    } else if(periodoAtual.NumeroIdentificacaoPeriodo == 3) {
                                        temPeriodo3Aux = true;
                                    }
                                }

                                // Lista de informações financeiras
                                foreach(InformacaoFinanceiraDemonstracaoFinanceira informacaoAtual in listaInfosNova1) {
                                    // These empty instances stand in when an entry has no period 1
                                    // or period 2 column, and their ValorConta is then what gets
                                    // copied. If an entry has several columns for the same period,
                                    // the last one found is used.
                                    ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasInfoAtualPeriodo1 = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();
                                    ColunasInformacaoFinanceiraDemonstracaoFinanceira colunasInfoAtualPeriodo2 = new ColunasInformacaoFinanceiraDemonstracaoFinanceira();

                                    // The source columns are located in a first pass, and their
                                    // values are read before the next loop changes those same
                                    // objects, so the order of the list does not matter.
                                    foreach(
                                      ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaInfo in informacaoAtual.ColunasInformacaoFinanceiraDemonstracaoFinanceira) {
                                        if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 1) {
                                            colunasInfoAtualPeriodo1 = colunaInfo;
                                        } else if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 2) {
                                            colunasInfoAtualPeriodo2 = colunaInfo;
                                        }
                                    }
                                    var valorPeriodo1 = colunasInfoAtualPeriodo1.ValorConta;
                                    var valorPeriodo2 = colunasInfoAtualPeriodo2.ValorConta;

                                    foreach(
                                      ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaInfo in informacaoAtual.ColunasInformacaoFinanceiraDemonstracaoFinanceira) {
                                        // Se possuir período atual, zero o valor 
                                        if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 1 && temPeriodo1Aux) {
                                            colunaInfo.ValorConta = decimal.Zero;
                                        } else if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 2 && temPeriodo2Aux) {
                                            colunaInfo.ValorConta = valorPeriodo1;
                                        } else if(colunaInfo.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 3) {
                                            // Period 3 always takes period 2's value from before
                                            // this loop, whether or not the new document has period 3.
                                            colunaInfo.ValorConta = valorPeriodo2;
                                        }
                                    }
                                }

                                // The field moves to the new document only after the shift, just
                                // before saving.
                                _numeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                SalvarReaproveitar(listaInfosNova1);
                            }
                        } else {
                            // The same switch to the new number happens before the import save. In
                            // this path the entries are saved without any period adjustment.
                            _numeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            SalvarImportacao(listaInfosNova1);
                        }
                    }
                }
            }
        }
    }
}
