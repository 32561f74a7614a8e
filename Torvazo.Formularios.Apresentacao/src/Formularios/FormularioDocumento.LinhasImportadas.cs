/*
 * Turns text lines of an imported financial-statement file into import entities and files them
 * into per-type lists. RetornarEntidadeLinhaImportadaDfp and RetornarEntidadeLinhaImportadaItr
 * share the same steps. Each drops a trailing '|', splits the line on ';', and skips blank,
 * unrecognised and header lines. It checks the column count, reports the file type to the caller
 * through the ref tipoArquivo, and builds the matching entity subtype. For Dmpl lines it also
 * resolves the period by matching the line's date against the period fields (dfp* or itr*) held on
 * the form, which must already be loaded. The entity is then passed to
 * RetornarInformacoesLinhaImportada. SalvarRegistroListasArquivoImportacao stores a parsed entity
 * in the list for its type, so that a later line with the same key replaces an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Microsoft.Office.Interop.Excel;
using MetroFramework.Controls;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, Interface.IFormulario
    { 
        /// <summary>
        /// Returns null for lines that carry no data, so the caller can skip them. Throws an
        /// Exception with the translated ARQUIVO_INVALIDO_CABECALHO text when the column count is
        /// too small for the detected demonstration; that check is outside the try block, so the
        /// exception reaches the caller.
        /// </summary>
        private ArquivoImportacaoSecuritizadora RetornarEntidadeLinhaImportadaDfp(string strLinha, int contadorLinhas, ref TipoArquivoImportacao tipoArquivo)
        {
            // A line made only of whitespace yields null here, before any splitting is done.
            if (String.IsNullOrEmpty(strLinha.Trim())) return null;//saida caso linha vazia

            // Only a '|' in the last position counts. For "a;b;c|" the line becomes "a;b;c". A
            // line with no '|' gives -1, which can never equal Length - 1 because the line is
            // known to be non-empty at this point.
            if (strLinha.LastIndexOf('|') == strLinha.Length - 1)
                strLinha = strLinha.Substring(0, strLinha.Length - 1);//remove o ultimo caractere de | caso ele exista no final da linha

            // The split does not honour quoting, so a ';' inside a value splits that value into
            // two columns.
            string[] strColunas = strLinha.Split(';');

            #region SAIDA
            //validacao para identificar se a linha esta vazia ou com informacoes separadoras (;) sem nenhum valor
            bool isLinhaVazia = true;
            // The line counts as blank only if every column, once trimmed, is empty or a lone
            // double quote. For example, ";;\";" gives four such columns and the line is skipped.
            for (int i = 0; i < strColunas.Length; i++)
            {
                if (!(String.IsNullOrEmpty(strColunas[i].Trim()) || strColunas[i].Trim() == "\"")) //verifica se todas as colunas são nulas ou só com o caractere "\"
                {
                    isLinhaVazia = false;
                    break;
                }
            }

            if (isLinhaVazia) return null;//caso especificardo acima, a linha nao possui informacoes
            #endregion

            int[] tipoInformacaoFinanceira = new int[2];

            // The array created above is replaced by the returned one. Index 0 is compared with
            // TipoInformacaoFinanceira (Individual or Consolidado) and index 1 with
            // TipoDemonstracaoFinanceira.
            tipoInformacaoFinanceira = IdentificarDemonstracaoFinanceira(strColunas[0]);

            // Both values being zero means the first column was not recognised as any
            // demonstration, so the line is ignored rather than rejected.
            if (tipoInformacaoFinanceira[0] == 0 && tipoInformacaoFinanceira[1] == 0) return null;

            bool isSecuritizada = false;

            // Dmpl lines set the caller's tipoArquivo and mark the line for date-to-period
            // resolution below.
            if (tipoInformacaoFinanceira[1] == (int)TipoDemonstracaoFinanceira.Dmpl)
            {
                tipoArquivo = TipoArquivoImportacao.Dmpl;
                isSecuritizada = true;

                // Minimum column counts for Dmpl are 9 for Individual and 11 for Consolidado. For
                // example, an Individual Dmpl line with 8 columns aborts the import with an
                // exception.
                if (
                    (tipoInformacaoFinanceira[0] == (int)TipoInformacaoFinanceira.Individual && strColunas.Length < 9) ||
                    (tipoInformacaoFinanceira[0] == (int)TipoInformacaoFinanceira.Consolidado && strColunas.Length < 11))
                    throw new Exception(LiteralTraduzida("ARQUIVO_INVALIDO_CABECALHO").DescricaoLiteral);

                // When RetornarTipoEmpresa reports InstituicaoFinanceira, an Individual Dmpl line
                // needs 10 columns instead of 9.
                if (
                    (_formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa() == (int)TipoEmpresa.InstituicaoFinanceira &&
                    tipoInformacaoFinanceira[0] == (int)TipoInformacaoFinanceira.Individual &&
                    strColunas.Length < 10)
                    )
                    throw new Exception(LiteralTraduzida("ARQUIVO_INVALIDO_CABECALHO").DescricaoLiteral);
            }
            else
            {
                // Every demonstration other than Dmpl is handled as FormularioDocumento and needs
                // at least 6 columns.
                tipoArquivo = TipoArquivoImportacao.FormularioDocumento;
                if (strColunas.Length < 6)
                    throw new Exception(LiteralTraduzida("ARQUIVO_INVALIDO_CABECALHO").DescricaoLiteral);
            }


            ArquivoImportacaoSecuritizadora novoInf;

            // The concrete entity type follows tipoArquivo. SalvarRegistroListasArquivoImportacao
            // later casts entities according to this same pairing, so changing it there or here
            // breaks the other.
            if (tipoArquivo == TipoArquivoImportacao.FormularioDocumento)
                novoInf = new ArquivoImportacaoDemonstracaoFinanceira();
            else if (tipoArquivo == TipoArquivoImportacao.Dmpl)
                novoInf = new ArquivoImportacaoDmpl();
            else
                novoInf = new ArquivoImportacaoSecuritizadora();

            // A second column containing "CONTA" in any letter case marks a header row, which is
            // skipped. Because this test runs after the column-count check, a header row must
            // still have enough columns or the import fails.
            if (strColunas[1].Trim().ToUpper().Contains("CONTA"))
                return null;

            try
            {

                // Only Dmpl lines get a reference date and period; other lines go straight to
                // RetornarInformacoesLinhaImportada.
                if (isSecuritizada == true)
                {
                    // The reference date is the last ten characters of the first column. If that
                    // column is shorter, Substring throws, and the catch below logs the error and
                    // skips the line.
                    novoInf.DataReferencia = strColunas[0].Trim().Substring(strColunas[0].Length - 10, 10);
                    // Stays 0 when no period matches but at least one period field is set, so such
                    // a line continues with period "0".
                    int novoPeriodo = 0;
                    // The periods are tried in the order Antepen, Pen, Ult, and the first match
                    // wins. A DataFimPeriodo equal to DateTime.MinValue counts as unset.
                    // Convert.ToDateTime parses with the current culture, and a FormatException
                    // lands in the catch below.
                    if (dfpAntepen != null && !dfpAntepen.DataFimPeriodo.Equals(DateTime.MinValue) && dfpAntepen.DataFimPeriodo == Convert.ToDateTime(novoInf.DataReferencia))
                    {
                        novoPeriodo = dfpAntepen.NumeroIdentificacaoPeriodo;
                    }
                    else if (dfpPen != null && !dfpPen.DataFimPeriodo.Equals(DateTime.MinValue) && dfpPen.DataFimPeriodo == Convert.ToDateTime(novoInf.DataReferencia))
                    {
                        novoPeriodo = dfpPen.NumeroIdentificacaoPeriodo;
                    }
                    else if (dfpUlt.DataFimPeriodo == Convert.ToDateTime(novoInf.DataReferencia))
                    {
                        novoPeriodo = dfpUlt.NumeroIdentificacaoPeriodo;
                    }
                    else
                    {
                        // When no period at all is set, the line is logged against its line number
                        // and skipped.
                        if (dfpUlt == null && dfpPen == null && dfpAntepen == null)
                        {
                            GravarErroImportacao(LiteralTraduzida("DATA_REFERENCIA_INCORRETA").DescricaoLiteral + " - " + novoInf.DataReferencia,
                                contadorLinhas);
                            contadorLinhas++;
                            return null;
                        }
                    }
                    novoInf.PeriodoDemonstracaoFinanceira = novoPeriodo.ToString();
                }
            }
            catch (Exception ex)
            {
                // DataReferencia may still be null here if the failure happened before it was
                // assigned, in which case the message ends in " - ".
                GravarErroImportacao(LiteralTraduzida("DATA_REFERENCIA_INCORRETA").DescricaoLiteral + " - " + novoInf.DataReferencia,
                                contadorLinhas);
                return null;
            }

            // Only lines that passed every check above reach this point, carrying the split
            // columns, file type and classification.
            return RetornarInformacoesLinhaImportada(novoInf, strColunas, tipoArquivo, contadorLinhas, tipoInformacaoFinanceira);
        }

        /// <summary>
        /// Follows the same steps as RetornarEntidadeLinhaImportadaDfp. The difference is that the
        /// non-Dmpl column minimum depends on the quarter, and a Dmpl date is matched against six
        /// itr* periods.
        /// </summary>
        private ArquivoImportacaoSecuritizadora RetornarEntidadeLinhaImportadaItr(string strLinha, int contadorLinhas, ref TipoArquivoImportacao tipoArquivo)
        {



            if (String.IsNullOrEmpty(strLinha.Trim())) return null;//saida caso linha vazia

            if (strLinha.LastIndexOf('|') == strLinha.Length - 1)
                strLinha = strLinha.Substring(0, strLinha.Length - 1);//remove o ultimo caractere de | caso ele exista no final da linha

            string[] strColunas = strLinha.Split(';');

            #region SAIDA
            //validacao para identificar se a linha esta vazia ou com informacoes separadoras (;) sem nenhum valor
            bool isLinhaVazia = true;
            for (int i = 0; i < strColunas.Length; i++)
            {
                if (!(String.IsNullOrEmpty(strColunas[i].Trim()) || strColunas[i].Trim() == "\"")) //verifica se todas as colunas são nulas ou só com o caractere "\"
                {
                    isLinhaVazia = false;
                    break;
                }
            }

            if (isLinhaVazia) return null;//caso especificardo acima, a linha nao possui informacoes
            #endregion

            int[] tipoInformacaoFinanceira = new int[2];

            tipoInformacaoFinanceira = IdentificarDemonstracaoFinanceira(strColunas[0]);

            if (tipoInformacaoFinanceira[0] == 0 && tipoInformacaoFinanceira[1] == 0) return null;

            // The quarter number comes from the period manager and is converted with
            // Convert.ToInt32, which throws if the value is not numeric. It selects the column
            // rules in the non-Dmpl branch.
            int trimestre = Convert.ToInt32(_periodoDemonstracaoFinanceiraGerenciador.RetornarNumeroTrimestreItr());

            bool isSecuritizada = false;

            if (tipoInformacaoFinanceira[1] == (int)TipoDemonstracaoFinanceira.Dmpl)
            {
                tipoArquivo = TipoArquivoImportacao.Dmpl;
                isSecuritizada = true;

                // The Dmpl column minimums here are the same as in the Dfp reader: 9 for
                // Individual, 11 for Consolidado, and 10 for Individual when the company is an
                // InstituicaoFinanceira.
                if (
                    (tipoInformacaoFinanceira[0] == (int)TipoInformacaoFinanceira.Individual && strColunas.Length < 9) ||
                    (tipoInformacaoFinanceira[0] == (int)TipoInformacaoFinanceira.Consolidado && strColunas.Length < 11))
                    throw new Exception(LiteralTraduzida("ARQUIVO_INVALIDO_CABECALHO").DescricaoLiteral);

                if (
                    (_formularioDemonstracaoFinanceiraGerenciador.RetornarTipoEmpresa() == (int)TipoEmpresa.InstituicaoFinanceira &&
                    tipoInformacaoFinanceira[0] == (int)TipoInformacaoFinanceira.Individual &&
                    strColunas.Length < 10)
                    )
                    throw new Exception(LiteralTraduzida("ARQUIVO_INVALIDO_CABECALHO").DescricaoLiteral);
            }
            else
            {
                tipoArquivo = TipoArquivoImportacao.FormularioDocumento;
                // In quarter 1, every non-Dmpl demonstration needs at least 5 columns.
                if (trimestre == 1 && strColunas.Length < 5)
                    throw new Exception(LiteralTraduzida("ARQUIVO_INVALIDO_CABECALHO").DescricaoLiteral);

                // In quarters 2 and 3, DemonstracaoFluxoCaixa and
                // DemonstracaoMutacaoPatrimonioLiquido need 7 columns and the others need 5. Any
                // other quarter value gets no column check in this branch.
                if (trimestre == 2 || trimestre == 3)
                {
                    if ((tipoInformacaoFinanceira[1] == (int)TipoDemonstracaoFinanceira.DemonstracaoFluxoCaixa ||
                        tipoInformacaoFinanceira[1] == (int)TipoDemonstracaoFinanceira.DemonstracaoMutacaoPatrimonioLiquido) &&
                        strColunas.Length < 7)
                        throw new Exception(LiteralTraduzida("ARQUIVO_INVALIDO_CABECALHO").DescricaoLiteral);
                    if (strColunas.Length < 5)
                        throw new Exception(LiteralTraduzida("ARQUIVO_INVALIDO_CABECALHO").DescricaoLiteral);
                }
            }


            ArquivoImportacaoSecuritizadora novoInf;

            if (tipoArquivo == TipoArquivoImportacao.FormularioDocumento)
                novoInf = new ArquivoImportacaoDemonstracaoFinanceira();
            else if (tipoArquivo == TipoArquivoImportacao.Dmpl)
                novoInf = new ArquivoImportacaoDmpl();
            else
                novoInf = new ArquivoImportacaoSecuritizadora();

            // This is the same header test as in the Dfp reader: a second column containing
            // "CONTA" skips the line.
            if (strColunas[1].Trim().ToUpper().Contains("CONTA"))
                return null;

            try
            {
                if (isSecuritizada == true)
                {
                    // The last ten characters of the first column become the reference date, as in
                    // the Dfp reader.
                    novoInf.DataReferencia = strColunas[0].Trim().Substring(strColunas[0].Length - 10, 10);
                    int novoPeriodo = 0;              
                    // Six periods are tried in a fixed order: AcumAnterior, IgualTrim, AcumAtual,
                    // ExAnterior, TrimAtual, ExAtual. The first one that is set and whose end date
                    // equals the parsed reference date supplies the period number.
                    if (itrAcumAnterior != null && !itrAcumAnterior.DataFimPeriodo.Equals(DateTime.MinValue) && itrAcumAnterior.DataFimPeriodo == Convert.ToDateTime(novoInf.DataReferencia))
                    {
                        novoPeriodo = itrAcumAnterior.NumeroIdentificacaoPeriodo;
                    }
                    else if (itrIgualTrim != null && !itrIgualTrim.DataFimPeriodo.Equals(DateTime.MinValue) && itrIgualTrim.DataFimPeriodo == Convert.ToDateTime(novoInf.DataReferencia))
                    {
                        novoPeriodo = itrIgualTrim.NumeroIdentificacaoPeriodo;
                    }
                    else if (itrAcumAtual != null && !itrAcumAtual.DataFimPeriodo.Equals(DateTime.MinValue) && itrAcumAtual.DataFimPeriodo == Convert.ToDateTime(novoInf.DataReferencia))
                    {
                        novoPeriodo = itrAcumAtual.NumeroIdentificacaoPeriodo;
                    }
                    else if (itrExAnterior != null && !itrExAnterior.DataFimPeriodo.Equals(DateTime.MinValue) && itrExAnterior.DataFimPeriodo == Convert.ToDateTime(novoInf.DataReferencia))
                    {
                        novoPeriodo = itrExAnterior.NumeroIdentificacaoPeriodo;
                    }
                    else if (itrTrimAtual != null && !itrTrimAtual.DataFimPeriodo.Equals(DateTime.MinValue) && itrTrimAtual.DataFimPeriodo == Convert.ToDateTime(novoInf.DataReferencia))
                    {
                        novoPeriodo = itrTrimAtual.NumeroIdentificacaoPeriodo;
                    }
                    else if (itrExAtual != null && !itrExAtual.DataFimPeriodo.Equals(DateTime.MinValue) && itrExAtual.DataFimPeriodo == Convert.ToDateTime(novoInf.DataReferencia))
                    {
                        novoPeriodo = itrExAtual.NumeroIdentificacaoPeriodo;
                    }
                    else
                    {
                        // An error is logged only when all six periods are null. Otherwise an
                        // unmatched date leaves the period at 0.
                        if (itrAcumAnterior == null && itrIgualTrim == null && itrAcumAtual == null && itrExAnterior == null && itrTrimAtual == null && itrExAtual == null)
                        {
                            GravarErroImportacao(LiteralTraduzida("DATA_REFERENCIA_INCORRETA").DescricaoLiteral + " - " + novoInf.DataReferencia,
                            contadorLinhas);
                            contadorLinhas++;
                            return null;
                        }
                    }
                    novoInf.PeriodoDemonstracaoFinanceira = novoPeriodo.ToString();
                }
            }
            catch (Exception ex)
            {
                // Parse failures and out-of-range substrings are logged against the current line
                // number, and the line is dropped instead of ending the import.
                GravarErroImportacao(LiteralTraduzida("DATA_REFERENCIA_INCORRETA").DescricaoLiteral + " - " + novoInf.DataReferencia,
                                contadorLinhas);
                return null;
            }

            return RetornarInformacoesLinhaImportada(novoInf, strColunas, tipoArquivo, contadorLinhas, tipoInformacaoFinanceira);
        }

        /// <summary>
        /// The two lists are passed by ref, so a list created here for a null argument replaces the
        /// caller's reference. inf must be an ArquivoImportacaoDemonstracaoFinanceira when
        /// tipoArquivo is FormularioDocumento, and an ArquivoImportacaoDmpl when it is Dmpl;
        /// otherwise the casts throw InvalidCastException.
        /// </summary>
        private List<int> SalvarRegistroListasArquivoImportacao(ArquivoImportacaoSecuritizadora inf,
                                                                ref List<ArquivoImportacaoSecuritizadora> _listaRegistrosDemonstracaoFinanceiraImportacao,
                                        ref List<ArquivoImportacaoSecuritizadora> _listaRegistrosDmplImportacao,
                                        TipoArquivoImportacao tipoArquivo, int contadorLinha)
        {
            // Collects the list position of a matched earlier record, taken before that record is
            // removed below.
            List<int> IndexASerRemovido = new List<int>();
            if (_listaRegistrosDemonstracaoFinanceiraImportacao == null)
                _listaRegistrosDemonstracaoFinanceiraImportacao = new List<ArquivoImportacaoSecuritizadora>();
            if (_listaRegistrosDmplImportacao == null)
                _listaRegistrosDmplImportacao = new List<ArquivoImportacaoSecuritizadora>();


            if (tipoArquivo == TipoArquivoImportacao.FormularioDocumento)
            {
                // The matching key for FormularioDocumento records is
                // CodigoTipoInformacaoFinanceira, NumeroConta and DescricaoConta.
                if (_listaRegistrosDemonstracaoFinanceiraImportacao != null && _listaRegistrosDemonstracaoFinanceiraImportacao.Count > 0)
                {
                    // List.Exists stops at the first match, so the counter incremented in the
                    // predicate ends at the matching index. With no match it ends at Count - 1,
                    // but it is not used in that case.
                    int contador = -1;
                    bool registroExiste = _listaRegistrosDemonstracaoFinanceiraImportacao.Exists(a =>
                                                                                            {
                                                                                                contador++;
                                                                                                return
                                                                                                 ((ArquivoImportacaoDemonstracaoFinanceira)a).CodigoTipoInformacaoFinanceira == ((ArquivoImportacaoDemonstracaoFinanceira)inf).CodigoTipoInformacaoFinanceira &&
                                                                                                 ((ArquivoImportacaoDemonstracaoFinanceira)a).NumeroConta == ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta &&
                                                                                                 ((ArquivoImportacaoDemonstracaoFinanceira)a).DescricaoConta == ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta;
                                                                                            }
                                                                                            );
                    if (registroExiste == true)
                    {
                        // For example, with the list [A, B, C] and inf matching B, the counter is
                        // 1 and [1] is returned.
                        IndexASerRemovido.Add(contador);
                        GravarErroImportacao(((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta + " - " + LiteralTraduzida("JA_HAVIA_SIDO_IMPORTADO_SUBSTITUIDO_NOVA_VERSAO").DescricaoLiteral, contadorLinha);
                    }
                }

                int contadorAtual = -1;
                // Running the same search again finds the same index. In the example it is 1, so
                // RemoveAt leaves [A, C], and the Add below gives [A, C, inf]. A replaced record
                // therefore moves to the end, and both messages are logged.
                bool registroExisteNaAtual = _listaRegistrosDemonstracaoFinanceiraImportacao.Exists(a =>
                                                                                            {
                                                                                                contadorAtual++;
                                                                                                return
                                                                                                 ((ArquivoImportacaoDemonstracaoFinanceira)a).CodigoTipoInformacaoFinanceira == ((ArquivoImportacaoDemonstracaoFinanceira)inf).CodigoTipoInformacaoFinanceira &&
                                                                                                 ((ArquivoImportacaoDemonstracaoFinanceira)a).NumeroConta == ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta &&
                                                                                                 ((ArquivoImportacaoDemonstracaoFinanceira)a).DescricaoConta == ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta;
                                                                                            }
                                                                                            );

                if (registroExisteNaAtual == true)
                {
                    _listaRegistrosDemonstracaoFinanceiraImportacao.RemoveAt(contadorAtual);
                    GravarErroImportacao(((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta + " - " + LiteralTraduzida("DUPLICIDADE_INFORMACAO_ARQUIVO_ATUAL").DescricaoLiteral, contadorLinha);
                }

                // The new record is always appended, whether or not an older one was removed.
                _listaRegistrosDemonstracaoFinanceiraImportacao.Add(inf);
            }
            else if (tipoArquivo == TipoArquivoImportacao.Dmpl)
            {
                if (_listaRegistrosDmplImportacao != null && _listaRegistrosDmplImportacao.Count > 0)
                {
                    int contador = -1;
                    // Dmpl records also include DataReferencia in the key, so the same account
                    // under different dates is kept as separate records.
                    bool registroExiste = _listaRegistrosDmplImportacao.Exists(a =>
                                                                                            {
                                                                                                contador++;
                                                                                                return
                                                                                                 ((ArquivoImportacaoDmpl)a).DataReferencia == inf.DataReferencia &&
                                                                                                 ((ArquivoImportacaoDmpl)a).CodigoTipoInformacaoFinanceira == ((ArquivoImportacaoDmpl)inf).CodigoTipoInformacaoFinanceira &&
                                                                                                 ((ArquivoImportacaoDmpl)a).NumeroConta == ((ArquivoImportacaoDmpl)inf).NumeroConta &&
                                                                                                 ((ArquivoImportacaoDmpl)a).DescricaoConta == ((ArquivoImportacaoDmpl)inf).DescricaoConta;
                                                                                            }
                                                                                            );
                    if (registroExiste == true)
                    {
                        IndexASerRemovido.Add(contador);
                        GravarErroImportacao(((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + ((ArquivoImportacaoDmpl)inf).DescricaoConta + " - " + LiteralTraduzida("JA_HAVIA_SIDO_IMPORTADO_SUBSTITUIDO_NOVA_VERSAO").DescricaoLiteral, contadorLinha);
                    }
                }

                int contadorAtual = -1;
                // This repeats the search to remove the matched Dmpl record before the new one is
                // appended, as in the branch above.
                bool registroExisteNaAtual = _listaRegistrosDmplImportacao.Exists(a =>
                                                                                        {
                                                                                            contadorAtual++;
                                                                                            return
                                                                                              a.DataReferencia == inf.DataReferencia &&
                                                                                             ((ArquivoImportacaoDmpl)a).CodigoTipoInformacaoFinanceira == ((ArquivoImportacaoDmpl)inf).CodigoTipoInformacaoFinanceira &&
                                                                                             ((ArquivoImportacaoDmpl)a).NumeroConta == ((ArquivoImportacaoDmpl)inf).NumeroConta &&
                                                                                             ((ArquivoImportacaoDmpl)a).DescricaoConta == ((ArquivoImportacaoDmpl)inf).DescricaoConta;
                                                                                        }
                                                                                        );

                if (registroExisteNaAtual == true)
                {
                    _listaRegistrosDmplImportacao.RemoveAt(contadorAtual);
                    GravarErroImportacao(((ArquivoImportacaoDmpl)inf).NumeroConta + " - " + ((ArquivoImportacaoDmpl)inf).DescricaoConta + " - " + LiteralTraduzida("DUPLICIDADE_INFORMACAO_ARQUIVO_ATUAL").DescricaoLiteral, contadorLinha);
                }

                _listaRegistrosDmplImportacao.Add(inf);
            }

            // The list is empty when nothing matched. Any other tipoArquivo value stores nothing
            // and also returns an empty list.
            return IndexASerRemovido;
        }

    }

}
