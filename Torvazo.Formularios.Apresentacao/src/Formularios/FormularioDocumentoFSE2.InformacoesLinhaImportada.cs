/*
 * Checks one split line of an imported spreadsheet and copies its cells into the import entity
 * passed in, choosing the columns and rules by the file type. The four types are financial
 * statement accounts, operation data, changes to the portfolio of linked credits, and
 * characteristics of securities. Each branch trims the raw cells, removes dots from numeric cells,
 * parses numbers and dates only to test them, maps free text to integer codes and checks text
 * lengths. The first failing check records a translated message with the line counter through
 * GravarErroImportacao and returns null, and a line that passes every check returns the same
 * entity, now filled. The securities branch also reads the form's _listaValoresMobiliariosFSE to
 * confirm that the line's emission and series are registered.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Interface;
using Microsoft.Reporting.WinForms;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumentoFSE2 : FormularioBase, IFormulario
    {
        #region Métodos Privados

        /// <summary>
        /// Confirma as informacoes da linha importada na entidade correspondente
        /// </summary>
        /// <param name="inf">entidade correspondente ao tipo de arquivo</param>
        /// <param name="arrValores">valores retirados da linha importada </param>
        /// <param name="tipoArquivo">tipo de arquivo importado</param>
        /// <param name="contadorLinhas">Contador de linhas importadas</param>
        private ArquivoImportacaoSecuritizadora RetornarInformacoesLinhaImportada(ArquivoImportacaoSecuritizadora inf, string[] arrValores, TipoArquivoImportacao tipoArquivo, int contadorLinhas)
        {
            // The caller must pass an entity whose runtime type matches tipoArquivo, because each
            // branch casts inf to one subtype and a mismatch throws InvalidCastException, which
            // nothing here catches. arrValores must also reach every column index the branch
            // reads, and no cell may be null, or the indexing or the Trim call throws before any
            // validation runs.
            if (tipoArquivo == TipoArquivoImportacao.DemonstracaoFinanceiraFSE2)
            {
                ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta = arrValores[(int)ColunasArquivoImportacaoDemonstracaoFinanceira.NumeroConta].Trim();
                ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta = arrValores[(int)ColunasArquivoImportacaoDemonstracaoFinanceira.Descricao].Trim();

                ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta = arrValores[(int)ColunasArquivoImportacaoDemonstracaoFinanceira.Valor].Trim().Replace(".", "");

                //valida valor               
                try
                {
                    // The dots were removed above, so a value written with thousands separators
                    // such as "1.234.567" is parsed as 1234567. The value is parsed as decimal,
                    // so a decimal part is accepted; an empty string or non-numeric text
                    // throws, and the catch treats it as invalid. Parsing follows the current
                    // culture.
                    Convert.ToDecimal(((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta);
                }
                catch
                {
                    // The error text is the translated message, a dash and the cleaned value, so a
                    // cell of "12a.5" is reported as "12a5" because the dots were removed before
                    // the parse.
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO_VALOR_CONTA").DescricaoLiteral + " - " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta, contadorLinhas);
                    // Returning null ends the line at its first problem, so at most one error is
                    // recorded per line and the description and length checks below do not run.
                    return null;
                }

                // DescricaoConta is measured after Trim, so surrounding spaces do not count toward
                // the 100-character limit; the value is parsed first, so a line with both problems
                // reports only the value.
                if (((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta.Length > 100)
                {
                    // The translated message carries a #valor# placeholder that is replaced by the
                    // limit, here 100, and the column name is appended in uppercase.
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "100") + " - DESCRICAO_CONTA", contadorLinhas);
                    return null;
                }
                // Because the decimal parse already passed, the value is numeric here, and this
                // length limit rejects values longer than 15 characters.
                if (((ArquivoImportacaoDemonstracaoFinanceira)inf).ValorConta.Length > 15)
                {
                    // Worked example: "1.234.567.890.123,45" becomes "1234567890123,45" after the
                    // dots are removed, 16 characters, so it can pass the parse but fails here,
                    // and the message shows the dot-free text.
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - VALOR_CONTA - " + ((ArquivoImportacaoDemonstracaoFinanceira) inf).ValorConta, contadorLinhas);
                    return null;
                }

            }
            else if (tipoArquivo == TipoArquivoImportacao.DadosOperacaoFSE2)
            {
                ((ArquivoImportacaoDadosOperacao)inf).TextoAgenteFiduciario = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.AgenteFiduciario].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).TextoInstituicaoCustodianteCredito = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.InstituicoesCustodiantes].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).SegmentoCreditoVinculado = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.SegmentoCreditosVinculados].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).ValorAquisicaoCredito = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.ValorAquisicaoCreditos].Trim().Replace(".", "");
                ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraAno = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.DurationCarteiraAno].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraMes = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.DurationCarteiraMes].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).TextoFormaCalculoDuration = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.FormaCalculoDuration].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).DescricaoTaxaMediaIndexadorCreditoVinculado = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.TaxasMediasIndexadoras].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).TextoTipoGarantiaCiaSecuritizadora = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.TiposGarantiaCiaSecuritizadora].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).TextoTipoGarantiaTerceiro = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.TiposGarantiaTerceiros].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).DataLoanToValueMedioCarteira = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.Ltv_Data].Trim();
                ((ArquivoImportacaoDadosOperacao)inf).ValorIndiceLoanToValueMedioCarteira = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.Ltv_Indice].Trim().Replace(".", "");                
                ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado1 = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.ValorDevedorCoobrigado1].Trim().Replace(".", "");
                ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado2 = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.ValorDevedorCoobrigado2].Trim().Replace(".", "");
                ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado3 = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.ValorDevedorCoobrigado3].Trim().Replace(".", "");
                ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado4 = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.ValorDevedorCoobrigado4].Trim().Replace(".", "");
                ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado5 = arrValores[(int)ColunasArquivoImportacaoDadosOperacaoFSE2.ValorDevedorCoobrigado5].Trim().Replace(".", "");

                //validar segmento_credito_vinculado
                if (String.IsNullOrEmpty(((ArquivoImportacaoDadosOperacao)inf).SegmentoCreditoVinculado.Trim()))
                {
                    // A cell holding only spaces was already trimmed to empty when it was read, so
                    // it is rejected here as an empty segment.
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - SEGMENTO_CREDITO_VINCULADO", contadorLinhas);
                    // After this check the segment text is mapped to a code: the normalized text
                    // is compared with four uppercase literals written without accents or spaces,
                    // and text matching none of them is stored as Outros instead of being
                    // rejected, so an unknown or misspelled segment still passes.
                    return null;
                }

                //enumeracao do segmento_credito_vinculado
                if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoDadosOperacao)inf).SegmentoCreditoVinculado, true, true) == "AGRONEGOCIO")
                {
                    ((ArquivoImportacaoDadosOperacao)inf).CodigoSegmentoCreditoVinculado = (int)TiposSegmentosCreditosVinculados.Agronegocio;

                }
                else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoDadosOperacao)inf).SegmentoCreditoVinculado, true, true) == "FINANCEIRO")
                {
                    ((ArquivoImportacaoDadosOperacao)inf).CodigoSegmentoCreditoVinculado = (int)TiposSegmentosCreditosVinculados.Financeiro;
                }
                else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoDadosOperacao)inf).SegmentoCreditoVinculado, true, true) == "IMOBILIARIORESIDENCIAL")
                {
                    ((ArquivoImportacaoDadosOperacao)inf).CodigoSegmentoCreditoVinculado = (int)TiposSegmentosCreditosVinculados.ImobiliarioResidencial;
                }
                else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoDadosOperacao)inf).SegmentoCreditoVinculado, true, true) == "IMOBILIARIOCOMERCIAL")
                {
                    ((ArquivoImportacaoDadosOperacao)inf).CodigoSegmentoCreditoVinculado = (int)TiposSegmentosCreditosVinculados.ImobiliarioComercial;
                }
                else
                {
                    ((ArquivoImportacaoDadosOperacao)inf).CodigoSegmentoCreditoVinculado = (int)TiposSegmentosCreditosVinculados.Outros;
                }

                //Duration da Carteira em Anos
                try
                {
                    ((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraAno = Convert.ToInt32(((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraAno);

                    // Convert.ToInt32 sends decimals and non-numeric text to the catch below; a
                    // year count above 50 is rejected, and zero is replaced by the code of the
                    // NaoSeAplica member of DurationDaCarteiraAno, so "0" means not applicable
                    // rather than zero years.
                    if (((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraAno > 50)
                    {
                        // The message repeats the raw cell text, not the parsed number, so "051"
                        // parses to 51, fails the limit and is reported as "051".
                        GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - DURATION_CARTEIRA_ANO - " + ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraAno, contadorLinhas);
                        return null;
                    }
                    else if (((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraAno == 0)
                    {
                        ((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraAno = DurationDaCarteiraAno.NaoSeAplica.GetHashCode();
                    }
                }
                catch
                {
                    // Reached for empty or non-integer text such as "" or "2,5", and for numbers
                    // outside the Int32 range, which Convert.ToInt32 rejects with an overflow.
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - DURATION_CARTEIRA_ANO - " + ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraAno, contadorLinhas);
                    return null;
                }


                //Duration da Carteira em Meses
                try
                {
                    ((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraMes = Convert.ToInt32(((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraMes);

                    // Months follow the same scheme as years with a ceiling of 11, so a duration
                    // is given as whole years plus 0 to 11 months; 12 is rejected and must be
                    // written as one more year, and zero becomes the NaoSeAplica code of
                    // DurationDaCarteiraMes.
                    if (((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraMes > 11)
                    {
                        GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - DURATION_CARTEIRA_MES - " + ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraMes, contadorLinhas);
                        return null;
                    }
                    else if (((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraMes == 0)
                    {
                        ((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraMes = DurationDaCarteiraMes.NaoSeAplica.GetHashCode();
                    }
                }
                catch
                {
                    // Empty or non-integer month text ends the line here; by this point the year
                    // code has already been validated and stored on the entity.
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - DURATION_CARTEIRA_MES - " + ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraMes, contadorLinhas);
                    return null;
                }


                //valida loan_to_value_medio_data
                try
                {
                    // The date is parsed under the current culture only to test it; the property
                    // keeps the original text, so DataLoanToValueMedioCarteira holds a string, not
                    // a DateTime.
                    Convert.ToDateTime(((ArquivoImportacaoDadosOperacao)inf).DataLoanToValueMedioCarteira);
                }
                catch
                {
                    // This date error uses the DATA_INVALIDA literal and includes the rejected
                    // text after the column name.
                    GravarErroImportacao(LiteralTraduzida("DATA_INVALIDA").DescricaoLiteral + " - LTV_DATA - " + ((ArquivoImportacaoDadosOperacao)inf).DataLoanToValueMedioCarteira, contadorLinhas);
                    return null;
                }

              
                //valida valorAquisicaoCredito
                try
                {
                    // The acquisition value had its dots removed when it was read, so "2.500.000"
                    // is tested as 2500000; the parsed number is discarded and the dot-free string
                    // stays in ValorAquisicaoCredito.
                    Convert.ToDecimal(((ArquivoImportacaoDadosOperacao)inf).ValorAquisicaoCredito);
                }
                catch
                {
                    // The message shows the dot-free text that failed, so "1.5x0" appears as
                    // "15x0".
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - VALOR_AQUISICAO_CREDITO - " + ((ArquivoImportacaoDadosOperacao)inf).ValorAquisicaoCredito, contadorLinhas);
                    return null;
                }


                //valida ltv_indice
                try
                {
                    // The loan-to-value index is tested the same way as the money columns, and an
                    // empty cell fails here, so this column has to be filled.
                    Convert.ToDecimal(((ArquivoImportacaoDadosOperacao)inf).ValorIndiceLoanToValueMedioCarteira);
                }
                catch
                {
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - LTV_INDICE - " + ((ArquivoImportacaoDadosOperacao)inf).ValorIndiceLoanToValueMedioCarteira, contadorLinhas);
                    return null;
                }
                 
                //valida valor_devedor_coobrigado1
                try
                {
                    // The five debtor values must be whole numbers within the Int32 range
                    // after the dots are removed. An empty column
                    // fails here, so all five must be filled.
                    Convert.ToInt32(((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado1);
                }
                catch
                {
                    // The five debtor checks run in order from 1 to 5, so when several are bad
                    // only the first one is reported.
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - VALOR_DEVEDOR_COOBRIGADO1  - " + ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado1, contadorLinhas);
                    return null;
                }

                //valida valor_devedor_coobrigado2
                try
                {
                    // Same whole-number rule as debtor 1: a decimal part such as "10,5" fails
                    // here.
                    Convert.ToInt32(((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado2);
                }
                catch
                {
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - VALOR_DEVEDOR_COOBRIGADO2  - " + ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado2, contadorLinhas);
                    return null;
                }

                //valida valor_devedor_coobrigado3
                try
                {
                    Convert.ToInt32(((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado3);
                }
                catch
                {
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - VALOR_DEVEDOR_COOBRIGADO3  - " + ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado3, contadorLinhas);
                    return null;
                }

                //valida valor_devedor_coobrigado4
                try
                {
                    Convert.ToInt32(((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado4);
                }
                catch
                {
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - VALOR_DEVEDOR_COOBRIGADO4  - " + ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado4, contadorLinhas);
                    return null;
                }

                //valida valor_devedor_coobrigado5
                try
                {
                    Convert.ToInt32(((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado5);
                }
                catch
                {
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - VALOR_DEVEDOR_COOBRIGADO5  - " + ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado5, contadorLinhas);
                    return null;
                }



                // Length limits run only after every parse check has passed, so a line with a bad
                // number and an over-long text reports the number; each length is counted after
                // Trim.
                if (((ArquivoImportacaoDadosOperacao)inf).TextoAgenteFiduciario.Length > 500)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - AGENTE_FIDUCIARIO", contadorLinhas);
                    return null;
                }
                // The custodian institutions text has the same 500-character cap as the fiduciary
                // agent text.
                if (((ArquivoImportacaoDadosOperacao)inf).TextoInstituicaoCustodianteCredito.Length > 500)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - INSTITUICOES_CUSTODIANTES", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoDadosOperacao)inf).TextoInstituicaoCustodianteCredito.Length > 500)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - INSTITUICOES_CUSTODIANTES", contadorLinhas);
                    return null;
                }
                // The segment was already mapped to a code above, so an over-long segment text is
                // first stored as Outros and then rejected here.
                if (((ArquivoImportacaoDadosOperacao)inf).SegmentoCreditoVinculado.Length > 100)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "100") + " - SEGMENTO_CREDITOS_VINCULADOS", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoDadosOperacao)inf).SegmentoCreditoVinculado.Length > 100)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "100") + " - SEGMENTO_CREDITOS_VINCULADOS", contadorLinhas);
                    return null;
                }
                // This limit counts the dot-free text, including any comma and decimal digits:
                // "98.765.432.101.234,5" becomes "98765432101234,5", 16 characters, and is
                // rejected although it passed the parse.
                if (((ArquivoImportacaoDadosOperacao)inf).ValorAquisicaoCredito.Length > 15)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - VALOR_AQUISICAO_CREDITOS", contadorLinhas);
                    return null;
                }
                // The duration method, the rates and the two guarantee texts share the
                // 500-character cap; their messages name the column but not the content.
                if (((ArquivoImportacaoDadosOperacao)inf).TextoFormaCalculoDuration.Length > 500)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - FORMA_CALCULO_DURATION", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoDadosOperacao)inf).DescricaoTaxaMediaIndexadorCreditoVinculado.Length > 500)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - TAXAS_MEDIAS_INDEXADORAS_CREDITOS_VINCULADOS", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoDadosOperacao)inf).TextoTipoGarantiaCiaSecuritizadora.Length > 500)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - TIPOS_GARANTIA_CIA_SECURITIZADORA", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoDadosOperacao)inf).TextoTipoGarantiaTerceiro.Length > 500)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - TIPOS_GARANTIA_TERCEIROS", contadorLinhas);
                    return null;
                }
                // The index is limited to 15 characters after dot removal, the same rule the money
                // columns follow.
                if (((ArquivoImportacaoDadosOperacao)inf).ValorIndiceLoanToValueMedioCarteira.Length > 15)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - LTV_INDICE", contadorLinhas);
                    return null;
                }

                // Each debtor value already passed the Int32 parse; this limit applies to the
                // dot-free text, so padding such as leading zeros counts toward the 15 characters.
                if (((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado1.Length > 15)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - VALOR_DEVEDOR_COOBRIGADO1", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado2.Length > 15)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - VALOR_DEVEDOR_COOBRIGADO2", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado3.Length > 15)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - VALOR_DEVEDOR_COOBRIGADO3", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado4.Length > 15)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - VALOR_DEVEDOR_COOBRIGADO4", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado5.Length > 15)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - VALOR_DEVEDOR_COOBRIGADO5", contadorLinhas);
                    return null;
                }
            }
            else if (tipoArquivo == TipoArquivoImportacao.CreditosVinculadosModificacaoCarteiraFSE2)
            {
                ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Evento = arrValores[(int)ColunasArquivosModificacoesCarteirasFSE2.Evento].Trim();
                ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Valor = arrValores[(int)ColunasArquivosModificacoesCarteirasFSE2.Valor].Trim().Replace(".", "");
                ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Justificativa = arrValores[(int)ColunasArquivosModificacoesCarteirasFSE2.Justificativa].Trim();

                //valida valor
                try
                {
                    // The portfolio change value had its dots removed when read and is parsed as
                    // decimal only to test it; the error names the column without the rejected
                    // text.
                    Convert.ToDecimal(((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Valor);
                }
                catch
                {
                    GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - VALOR", contadorLinhas);
                    return null;
                }


                // The justification is capped at 500 characters and the event text at 100, both
                // after Trim, and both caps are checked before the event mapping below.
                if (((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Justificativa.Length > 500)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - JUSTIFICATIVA", contadorLinhas);
                    return null;
                }
                if (((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Evento.Length > 100)
                {
                    GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "100") + " - EVENTO", contadorLinhas);
                    // Event mapping: the normalized event text is compared with five uppercase
                    // literals without accents, and any other text gets the code
                    // ConclusaoFaseRevolvenciaAntecipadaComVencimentoAdiantado, so an unrecognized
                    // event does not reject the line.
                    return null;
                }

                //enumeracao evento
                if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Evento, true, true) == "ALIENACOES")
                {
                    ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).CodigoEvento = (int)TiposEventosModificaramCarteira.Alienacoes;

                }
                else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Evento, true, true) == "AQUISICOES")
                {
                    ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).CodigoEvento = (int)TiposEventosModificaramCarteira.Aquisicoes;
                }
                else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Evento, true, true) == "RECOMPRAS")
                {
                    ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).CodigoEvento = (int)TiposEventosModificaramCarteira.Recompras;
                }
                else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Evento, true, true) == "RETROCESSOES")
                {
                    ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).CodigoEvento = (int)TiposEventosModificaramCarteira.Retrocessoes;
                    
                }
                else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Evento, true, true) == "SUBSTITUICOES")
                {
                    ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).CodigoEvento = (int)TiposEventosModificaramCarteira.Substituicoes;
                }
                else 
                {
                    ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).CodigoEvento = (int)TiposEventosModificaramCarteira.ConclusaoFaseRevolvenciaAntecipadaComVencimentoAdiantado;
                }
            }
            else if (tipoArquivo == TipoArquivoImportacao.CaracteristicasValoresMobiliariosFSE2)
            {

                // For securities lines, inf must already carry the type, fiduciary regime,
                // emission and series, because the lookup below reads them before any column is
                // copied from arrValores.
                Boolean achou = false;
                // _listaValoresMobiliariosFSE is a field of the form; if it is empty, nothing
                // matches and the line is rejected.
                foreach (EntidadeEspelhoValorMobiliarioSecuritizadora evm in _listaValoresMobiliariosFSE)
                {
                    // A registered security matches on its type code and on its regime indicator,
                    // and only matching securities have their emissions searched.
                    if (inf.CodigoTipoValorMobiliario == evm.ValorMobiliarioSecuritizadora.CodigoTipoValorMobiliario
                        && inf.CodigoRegimeFiduciario == evm.ValorMobiliarioSecuritizadora.IndicadorInstituicaoRegimeFiduciario)
                    {
                        foreach (EmissaoValorMobiliario em in evm.ValorMobiliarioSecuritizadora.EmissoesValorMobiliario)
                        {
                            // Emission and series names are compared with string ==, an exact,
                            // case-sensitive match, so "1a" does not match "1A" and extra spaces
                            // count.
                            if (em.NomeEmissao == inf.Emissao)
                            {
                                foreach (SerieEmissaoValorMobiliario se in em.SeriesEmissaoValorMobiliario)
                                {
                                    if (inf.Series == se.NomeSerie)
                                    {
                                        // The flag lets each outer loop break after the innermost
                                        // match, so the search stops at the first registered
                                        // series that fits.
                                        achou = true;
                                        break;
                                    }
                                }
                                if (achou)
                                {
                                    break;
                                }                                
                            }
                        }
                        // Stops scanning further securities once a series is found; the loops only
                        // establish that the pair exists and keep no reference to the match.
                        if (achou)
                        {
                            break;
                        }
                    }
                }


                // A line whose emission and series are not registered is rejected before its cells
                // are read, so none of its columns are assigned on inf.
                if (!achou)
                {
                    // The message shows the emission and series taken from inf, so the user can
                    // see which pair was not found.
                    GravarErroImportacao(LiteralTraduzida("EMISSAO_SERIE_NAO_ENCONTRADA_REGISTROS").DescricaoLiteral + " - EMISSAO: " + inf.Emissao + " -  SERIE: " + inf.Series, contadorLinhas);
                    // Class mapping follows: only SENIOR and SUBORDINADA1 to SUBORDINADA5, after
                    // normalization, are accepted, and unlike segment and event, an unrecognized
                    // class rejects the line.
                    return null;
                }
                
               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Classe = arrValores[(int)ColunasArquivoImportacaoCaracteristicaValoresMobiliarios.Classe].Trim();
               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Quantidade = arrValores[(int)ColunasArquivoImportacaoCaracteristicaValoresMobiliarios.Quantidade].Trim().Replace(".", "");
               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Valor = arrValores[(int)ColunasArquivoImportacaoCaracteristicaValoresMobiliarios.Valor].Trim().Replace(".", "");
               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).DataVencimento = arrValores[(int)ColunasArquivoImportacaoCaracteristicaValoresMobiliarios.DataVencimento].Trim();
               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).TaxasMediasIndexadoras = arrValores[(int)ColunasArquivoImportacaoCaracteristicaValoresMobiliarios.TaxasMediasIndexadoras].Trim();
               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).ClassificacaoRisco = arrValores[(int)ColunasArquivoImportacaoCaracteristicaValoresMobiliarios.ClassificacaoRisco].Trim();
               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).NivelSubordinacao = arrValores[(int)ColunasArquivoImportacaoCaracteristicaValoresMobiliarios.NivelSubordinacao].Trim();
               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).PeriodicidadeAmortizacao = arrValores[(int)ColunasArquivoImportacaoCaracteristicaValoresMobiliarios.PeriodicidadeAmortizacao].Trim();

                //Enumeracoes
                //Classe
               if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Classe, true, true) == "SENIOR")
               {
                   ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).CodigoClasse = (int)TipoClasseSeniorSubordinada.Senior;

               }
               else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Classe, true, true) == "SUBORDINADA1")
               {
                   ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).CodigoClasse = (int)TipoClasseSeniorSubordinada.Subordinada1;
               }
               else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Classe, true, true) == "SUBORDINADA2")
               {
                   ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).CodigoClasse = (int)TipoClasseSeniorSubordinada.Subordinada2;
               }
               else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Classe, true, true) == "SUBORDINADA3")
               {
                   ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).CodigoClasse = (int)TipoClasseSeniorSubordinada.Subordinada3;
               }
               else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Classe, true, true) == "SUBORDINADA4")
               {
                   ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).CodigoClasse = (int)TipoClasseSeniorSubordinada.Subordinada4;
               }
               else if (Funcoes.RemoverAcentuacaoTexto(((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Classe, true, true) == "SUBORDINADA5")
               {
                   ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).CodigoClasse = (int)TipoClasseSeniorSubordinada.Subordinada5;
               }
               else
               {
                   GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - CLASSE", contadorLinhas);
                   return null;

               }

               //Validações:
               if (((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Valor.Length > 15)
               {
                   GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - VALOR", contadorLinhas);
                   return null;

               }
               // Value and quantity are limited to 15 characters after their dots were removed, so
               // "1.000.000" counts as 7 characters.
               if (((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Quantidade.Length > 15)
               {
                   GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "15") + " - QUANTIDADE", contadorLinhas);
                   return null;
               }
                //valida data vencimento
               try
               {
                   // The maturity date is parsed under the current culture only to validate it;
                   // DataVencimento keeps the text as typed.
                   Convert.ToDateTime(((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).DataVencimento);
               }
               catch
               {
                   // This date error uses the VALOR_INVALIDO literal and does not include the
                   // rejected text.
                   GravarErroImportacao(LiteralTraduzida("VALOR_INVALIDO").DescricaoLiteral + " - DATA_VENCIMENTO", contadorLinhas);
                   return null;
               }

               // The remaining text columns share the 500-character cap, checked in the order
               // rates, risk rating, subordination level and amortization period, so only the
               // first over-long one is named.
               if (((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).TaxasMediasIndexadoras.Length > 500)
               {
                   GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - TAXAS_MEDIAS_INDEXADORAS", contadorLinhas);
                   return null;
               }
               if (((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).ClassificacaoRisco.Length > 500)
               {
                   GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - CLASSIFICACAO_RISCO", contadorLinhas);
                   return null;
               }
               if (((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).NivelSubordinacao.Length > 500)
               {
                   GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - NIVEL_SUBORDINACAO", contadorLinhas);
                   return null;
               }
              
               if (((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).PeriodicidadeAmortizacao.Length > 500)
               {
                   GravarErroImportacao(LiteralTraduzida("LIMITE_CARACTERES_EXCEDIDO").DescricaoLiteral.Replace("#valor#", "500") + " - PERIODICIDADE_AMORTIZACAO", contadorLinhas);
                   return null;
               }
               
            }
            else
            {
                // An unlisted file type records a fixed Portuguese message instead of a translated
                // literal and rejects the line.
                GravarErroImportacao("Tipo de arquivo não conhecido", contadorLinhas);
                return null;
            }

            // Success returns the same instance that was received, now filled; callers can tell
            // failure only by the null result, since the error has already been written through
            // GravarErroImportacao.
            return inf;
        }

        #endregion
    }
}
