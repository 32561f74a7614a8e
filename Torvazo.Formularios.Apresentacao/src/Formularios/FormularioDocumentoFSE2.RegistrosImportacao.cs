/*
 * Adds one parsed securitization import record to the list for the current file and checks it for
 * repeats twice: against records from earlier imports held in form fields, and against records
 * already read from the same file. For each of four file types, a repeat of an earlier import is
 * only reported, and its index in that earlier list is returned. A repeat within the current file
 * is removed, so the new record replaces it at the end of the list. Both kinds of repeat are
 * logged through GravarErroImportacao with the caller's line number and a translated message.
 * Securities referenced by non-characteristics records that are not yet known are collected into a
 * second list, and Dispose releases the form's component container.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumentoFSE2 : FormularioBase, IFormulario
    {
        /// <summary>
        /// Salva o registro na lista de registros
        /// </summary>
        /// <param name="inf">Informaçoes que serão salvas na lista</param>
        /// <param name="_listaRegistros">Lista na qual irá ser salva</param>
        /// <param name="tipoArquivo">Tipo de arquivo que está sendo salvo</param>
        /// <returns>RetornaListaComErros</returns>
        private List<int> SalvarRegistroListasArquivoImportacaoSecuritiadora(ArquivoImportacaoSecuritizadora inf, 
                                                                               ref List<ArquivoImportacaoSecuritizadora> _listaRegistros,
                                                                               ref List<ArquivoImportacaoSecuritizadora> _listaValoresMobiliarios,
                                                                               TipoArquivoImportacao tipoArquivo, int contadorLinha)
        {
            // Collects indexes into the earlier-import list for the matching file type. Each
            // branch runs at most one earlier-import check, so the returned list holds zero or one
            // entry, and the entry is an index into that list, not a line number.
            List<int> errosImportacao = new List<int>();
            
            // Creates the list on first use. Because the parameter is passed by ref, the caller's
            // variable receives the new list, so the caller does not have to create it before
            // sending the first record.
            if (_listaRegistros == null)
            {
                _listaRegistros = new List<ArquivoImportacaoSecuritizadora>();
            }

            // Each branch below takes the same two steps in the same order: compare with earlier
            // imports, then with the current file. A file type other than these four skips both
            // checks, and its record is simply appended further down.
            if (tipoArquivo == TipoArquivoImportacao.DemonstracoesFinanceiras)
            {
                // Starts at -1 so that after the predicate's first call it equals 0, the index of
                // the first element examined.
                int contadorAtual = -1;
                // The null check keeps Exists from being called on a missing list. An empty list
                // would just make Exists return false, so the Count test only skips work.
                if (_listaRegistrosDemonstracaoFinanceiraImportacao != null && _listaRegistrosDemonstracaoFinanceiraImportacao.Count > 0)
                {
                    // Tracks the position reached in the earlier-import list while the predicate
                    // below runs.
                    int contador = -1;
                    // List.Exists stops at the first element the predicate accepts, so a counter
                    // incremented inside the predicate ends on that element's index. Example: with
                    // three earlier records and a match at the second, the predicate runs for
                    // indexes 0 and 1, leaving contador at 1. When nothing matches, contador ends
                    // at Count - 1, but that value is ignored because the result is false.
                    var valor = _listaRegistrosDemonstracaoFinanceiraImportacao.Exists(a =>
                    {
                        contador++;

                        // Financial statement records are keyed by ValorMobiliario,
                        // RegimeFiduciario, Emissao, Series and DataReferencia, plus account
                        // number and description. The casts require every element of the list and
                        // inf to be ArquivoImportacaoDemonstracaoFinanceira, or an
                        // InvalidCastException is thrown.
                        return a.ValorMobiliario == inf.ValorMobiliario &&
                               a.RegimeFiduciario == inf.RegimeFiduciario &&
                               a.Emissao == inf.Emissao &&
                               a.Series == inf.Series &&
                               a.DataReferencia == inf.DataReferencia &&
                               ((ArquivoImportacaoDemonstracaoFinanceira)a).NumeroConta == ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta &&
                               ((ArquivoImportacaoDemonstracaoFinanceira)a).DescricaoConta == ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta;
                    });

                    // A match against an earlier import is only reported. The earlier record stays
                    // in its list, and the returned index lets the caller find it there.
                    if (valor)
                    {
                        errosImportacao.Add(contador);
                        // The message joins the security fields and, for this file type only, the
                        // account number and description with " - ", then appends the translated
                        // text for the key. contadorLinha ties the entry to the source line.
                        GravarErroImportacao(inf.ValorMobiliario + " - " + inf.RegimeFiduciario + " - " + inf.Emissao + " - " + inf.Series + " - " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta + " - " + LiteralTraduzida("JA_HAVIA_SIDO_IMPORTADO_SUBSTITUIDO_NOVA_VERSAO").DescricaoLiteral, contadorLinha);
                    }
                }

                // Runs before inf is appended, so inf cannot match itself. The same counter
                // technique gives the position of the first matching record read earlier from this
                // file.
                var Existe = _listaRegistros.Exists(a =>
                    {
                        contadorAtual++;

                        return a.ValorMobiliario == inf.ValorMobiliario &&
                               a.RegimeFiduciario == inf.RegimeFiduciario &&
                               a.Emissao == inf.Emissao &&
                               a.Series == inf.Series &&
                               a.DataReferencia == inf.DataReferencia &&
                               ((ArquivoImportacaoDemonstracaoFinanceira)a).NumeroConta == ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta &&
                               ((ArquivoImportacaoDemonstracaoFinanceira)a).DescricaoConta == ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta;
                    });

                if (Existe)
                {
                    // Removing the older copy and then appending inf at the end means the last
                    // occurrence in the file wins, and the surviving record moves to the end of
                    // the list. Exists stops at the first match, so each call removes at most one
                    // copy; while every add goes through this method, no second copy can exist.
                    _listaRegistros.RemoveAt(contadorAtual);
                    // Logs the duplicate within the current file with the same fields as the
                    // earlier-import message but a different translated text. The record itself is
                    // kept, because it is appended below.
                    GravarErroImportacao(inf.ValorMobiliario + " - " + inf.RegimeFiduciario + " - " + inf.Emissao + " - " + inf.Series + " - " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).NumeroConta + " - " + ((ArquivoImportacaoDemonstracaoFinanceira)inf).DescricaoConta + " - " + LiteralTraduzida("DUPLICIDADE_INFORMACAO_ARQUIVO_ATUAL").DescricaoLiteral, contadorLinha);
                }

            }
            else if (tipoArquivo == TipoArquivoImportacao.DadosOperacao)
            {
                // Same -1 start as in the other branches, so the counter lands on the matching
                // index in the current-file list.
                int contadorAtual = -1;
                // Earlier operation-data records come from their own form field, separate from the
                // lists used by the other file types.
                if (_listaRegistrosDadosOperacaoImportacao != null && _listaRegistrosDadosOperacaoImportacao.Count > 0)
                {
                    int contador = -1;
                    // Exists plus an in-predicate counter again yields the index of the first
                    // matching earlier record.
                    var valor = _listaRegistrosDadosOperacaoImportacao.Exists(a =>
                    {
                        contador++;

                        // Against earlier imports, the key is CodigoTipoValorMobiliario,
                        // CodigoRegimeFiduciario, Emissao, Series and the reference date, plus all
                        // operation fields.
                        return a.CodigoTipoValorMobiliario == inf.CodigoTipoValorMobiliario &&
                               a.CodigoRegimeFiduciario == inf.CodigoRegimeFiduciario &&
                               a.Emissao == inf.Emissao &&
                               a.Series == inf.Series &&
                               a.DataReferencia == inf.DataReferencia &&
                               ((ArquivoImportacaoDadosOperacao)a).CodigoDuracaoCarteiraAno == ((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraAno &&
                               ((ArquivoImportacaoDadosOperacao)a).CodigoDuracaoCarteiraMes == ((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraMes &&
                               ((ArquivoImportacaoDadosOperacao)a).CodigoSegmentoCreditoVinculado == ((ArquivoImportacaoDadosOperacao)inf).CodigoSegmentoCreditoVinculado &&
                               ((ArquivoImportacaoDadosOperacao)a).DataLoanToValueMedioCarteira == ((ArquivoImportacaoDadosOperacao)inf).DataLoanToValueMedioCarteira &&
                               ((ArquivoImportacaoDadosOperacao)a).DescricaoOutroSegmentoCreditoVinculado == ((ArquivoImportacaoDadosOperacao)inf).DescricaoOutroSegmentoCreditoVinculado &&
                               ((ArquivoImportacaoDadosOperacao)a).DescricaoTaxaMediaIndexadorCreditoVinculado == ((ArquivoImportacaoDadosOperacao)inf).DescricaoTaxaMediaIndexadorCreditoVinculado &&
                               ((ArquivoImportacaoDadosOperacao)a).DuracaoCarteiraAno == ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraAno &&
                               ((ArquivoImportacaoDadosOperacao)a).DuracaoCarteiraMes == ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraMes &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoAgenteFiduciario == ((ArquivoImportacaoDadosOperacao)inf).TextoAgenteFiduciario &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoFormaCalculoDuration == ((ArquivoImportacaoDadosOperacao)inf).TextoFormaCalculoDuration &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoInstituicaoCustodianteCredito == ((ArquivoImportacaoDadosOperacao)inf).TextoInstituicaoCustodianteCredito &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoTipoGarantiaCiaSecuritizadora == ((ArquivoImportacaoDadosOperacao)inf).TextoTipoGarantiaCiaSecuritizadora &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoTipoGarantiaTerceiro == ((ArquivoImportacaoDadosOperacao)inf).TextoTipoGarantiaTerceiro &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorAquisicaoCredito == ((ArquivoImportacaoDadosOperacao)inf).ValorAquisicaoCredito &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado1 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado1 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado2 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado2 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado3 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado3 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado4 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado4 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado5 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado5 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorIndiceLoanToValueMedioCarteira == ((ArquivoImportacaoDadosOperacao)inf).ValorIndiceLoanToValueMedioCarteira;
                    });

                    // As in the other branches, the earlier record is left in place; only its
                    // index is returned and a message is logged.
                    if (valor)
                    {
                        errosImportacao.Add(contador);
                        // Unlike the financial statement message, this one names only the security
                        // fields and not the operation fields that took part in the match.
                        GravarErroImportacao(inf.ValorMobiliario + " - " + inf.RegimeFiduciario + " - " + inf.Emissao + " - " + inf.Series + " - " + LiteralTraduzida("JA_HAVIA_SIDO_IMPORTADO_SUBSTITUIDO_NOVA_VERSAO").DescricaoLiteral, contadorLinha);
                    }
                }

                // Against the current file, the key is ValorMobiliario and RegimeFiduciario
                // instead of their codes, plus the same operation fields.
                var Existe = _listaRegistros.Exists(a =>
                {
                    // Counts each current-file record examined; on a match it holds that record's
                    // index for RemoveAt below.
                    contadorAtual++;

                    return a.ValorMobiliario == inf.ValorMobiliario &&
                               a.RegimeFiduciario == inf.RegimeFiduciario &&
                               a.Emissao == inf.Emissao &&
                               a.Series == inf.Series &&
                               a.DataReferencia == inf.DataReferencia &&
                               ((ArquivoImportacaoDadosOperacao)a).CodigoDuracaoCarteiraAno == ((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraAno &&
                               ((ArquivoImportacaoDadosOperacao)a).CodigoDuracaoCarteiraMes == ((ArquivoImportacaoDadosOperacao)inf).CodigoDuracaoCarteiraMes &&
                               ((ArquivoImportacaoDadosOperacao)a).CodigoSegmentoCreditoVinculado == ((ArquivoImportacaoDadosOperacao)inf).CodigoSegmentoCreditoVinculado &&
                               ((ArquivoImportacaoDadosOperacao)a).DataLoanToValueMedioCarteira == ((ArquivoImportacaoDadosOperacao)inf).DataLoanToValueMedioCarteira &&
                               ((ArquivoImportacaoDadosOperacao)a).DescricaoOutroSegmentoCreditoVinculado == ((ArquivoImportacaoDadosOperacao)inf).DescricaoOutroSegmentoCreditoVinculado &&
                               ((ArquivoImportacaoDadosOperacao)a).DescricaoTaxaMediaIndexadorCreditoVinculado == ((ArquivoImportacaoDadosOperacao)inf).DescricaoTaxaMediaIndexadorCreditoVinculado &&
                               ((ArquivoImportacaoDadosOperacao)a).DuracaoCarteiraAno == ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraAno &&
                               ((ArquivoImportacaoDadosOperacao)a).DuracaoCarteiraMes == ((ArquivoImportacaoDadosOperacao)inf).DuracaoCarteiraMes &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoAgenteFiduciario == ((ArquivoImportacaoDadosOperacao)inf).TextoAgenteFiduciario &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoFormaCalculoDuration == ((ArquivoImportacaoDadosOperacao)inf).TextoFormaCalculoDuration &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoInstituicaoCustodianteCredito == ((ArquivoImportacaoDadosOperacao)inf).TextoInstituicaoCustodianteCredito &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoTipoGarantiaCiaSecuritizadora == ((ArquivoImportacaoDadosOperacao)inf).TextoTipoGarantiaCiaSecuritizadora &&
                               ((ArquivoImportacaoDadosOperacao)a).TextoTipoGarantiaTerceiro == ((ArquivoImportacaoDadosOperacao)inf).TextoTipoGarantiaTerceiro &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorAquisicaoCredito == ((ArquivoImportacaoDadosOperacao)inf).ValorAquisicaoCredito &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado1 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado1 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado2 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado2 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado3 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado3 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado4 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado4 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorDevedorCoobrigado5 == ((ArquivoImportacaoDadosOperacao)inf).ValorDevedorCoobrigado5 &&
                               ((ArquivoImportacaoDadosOperacao)a).ValorIndiceLoanToValueMedioCarteira == ((ArquivoImportacaoDadosOperacao)inf).ValorIndiceLoanToValueMedioCarteira;
                });
                
                // A match means the same operation data appeared earlier in this file; the older
                // copy is dropped and inf replaces it at the end.
                if (Existe)
                {
                    // Runs only when Existe is true, so contadorAtual is then a valid index and
                    // never the leftover -1.
                    _listaRegistros.RemoveAt(contadorAtual);
                    GravarErroImportacao(inf.ValorMobiliario + " - " + inf.RegimeFiduciario + " - " + inf.Emissao + " - " + inf.Series + " - " + LiteralTraduzida("DUPLICIDADE_INFORMACAO_ARQUIVO_ATUAL").DescricaoLiteral, contadorLinha);
                }
            }
            else if (tipoArquivo == TipoArquivoImportacao.ModificacoesComposicaoCarteira)
            {
                // Counter for the current-file search in the portfolio-change branch.
                int contadorAtual = -1;
                // Earlier portfolio-change records are checked only when that field holds at least
                // one record.
                if (_listaRegistrosModificacaoCarteira != null && _listaRegistrosModificacaoCarteira.Count > 0)
                {
                    int contador = -1;
                    var valor = _listaRegistrosModificacaoCarteira.Exists(a =>
                    {
                        contador++;

                        // Against earlier imports, a portfolio-change record is keyed by
                        // CodigoTipoValorMobiliario, CodigoRegimeFiduciario, Emissao, Series and
                        // DataReferencia, plus Evento, Justificativa and Valor. Every element must
                        // be an ArquivoImportacaoModificacaoCarteiraCreditoVinculado for the casts
                        // to succeed.
                        return a.CodigoTipoValorMobiliario == inf.CodigoTipoValorMobiliario &&
                               a.CodigoRegimeFiduciario == inf.CodigoRegimeFiduciario &&
                               a.Emissao == inf.Emissao &&
                               a.Series == inf.Series &&
                               a.DataReferencia == inf.DataReferencia &&
                               ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)a).Evento == ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Evento &&
                               ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)a).Justificativa == ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Justificativa &&
                               ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)a).Valor == ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Valor;
                    });

                    if (valor)
                    {
                        // Records the index of the matching earlier portfolio-change record for
                        // the caller.
                        errosImportacao.Add(contador);
                        GravarErroImportacao(inf.ValorMobiliario + " - " + inf.RegimeFiduciario + " - " + inf.Emissao + " - " + inf.Series + " - " + LiteralTraduzida("JA_HAVIA_SIDO_IMPORTADO_SUBSTITUIDO_NOVA_VERSAO").DescricaoLiteral, contadorLinha);
                    }
                }

                var Existe = _listaRegistros.Exists(a =>
                          {
                              contadorAtual++;

                              // Within the current file, ValorMobiliario and RegimeFiduciario are
                              // compared instead of their codes, together with the same event
                              // fields.
                              return a.ValorMobiliario == inf.ValorMobiliario &&
                                     a.RegimeFiduciario == inf.RegimeFiduciario &&
                                     a.Emissao == inf.Emissao &&
                                     a.Series == inf.Series &&
                                     a.DataReferencia == inf.DataReferencia &&
                                     ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)a).Evento == ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Evento &&
                                     ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)a).Justificativa == ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Justificativa &&
                                     ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)a).Valor == ((ArquivoImportacaoModificacaoCarteiraCreditoVinculado)inf).Valor;
                          });

                if (Existe)
                {
                    // Drops the earlier copy from this file, so inf, appended below, is the only
                    // one kept.
                    _listaRegistros.RemoveAt(contadorAtual);   
                    GravarErroImportacao(inf.ValorMobiliario +" - " + inf.RegimeFiduciario + " - " + inf.Emissao + " - " + inf.Series + " - " + LiteralTraduzida("DUPLICIDADE_INFORMACAO_ARQUIVO_ATUAL").DescricaoLiteral, contadorLinha);
                }
            }
            else if (tipoArquivo == TipoArquivoImportacao.CaracteristicasValoresMobiliarios)
            {
                // Counter for the current-file search in the characteristics branch.
                int contadorAtual = -1;
                // Earlier characteristics records live in their own field; the check is skipped
                // when it is null or empty.
                if (_listaRegistrosCaracteristicasValoresMobiliarios != null && _listaRegistrosCaracteristicasValoresMobiliarios.Count > 0)
                {
                    int contador = -1;
                    var valor = _listaRegistrosCaracteristicasValoresMobiliarios.Exists(a =>
                    {
                        contador++;

                        // Characteristics records are keyed by the coded security fields and
                        // DataReferencia, plus class, risk rating, maturity, subordination,
                        // amortization frequency, quantity, index rates and value.
                        return a.CodigoTipoValorMobiliario == inf.CodigoTipoValorMobiliario &&
                               a.CodigoRegimeFiduciario == inf.CodigoRegimeFiduciario &&
                               a.Emissao == inf.Emissao &&
                               a.Series == inf.Series &&
                               a.DataReferencia == inf.DataReferencia &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).CodigoClasse == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).CodigoClasse &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).ClassificacaoRisco == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).ClassificacaoRisco &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).DataVencimento == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).DataVencimento &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).NivelSubordinacao == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).NivelSubordinacao &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).PeriodicidadeAmortizacao == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).PeriodicidadeAmortizacao &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).Quantidade == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Quantidade &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).TaxasMediasIndexadoras == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).TaxasMediasIndexadoras &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).Valor == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Valor;
                    });

                    if (valor)
                    {
                        // Index of the earlier characteristics record that this line repeats.
                        errosImportacao.Add(contador);
                        GravarErroImportacao(inf.ValorMobiliario + " - " + inf.RegimeFiduciario + " - " + inf.Emissao + " - " + inf.Series + " - " + LiteralTraduzida("JA_HAVIA_SIDO_IMPORTADO_SUBSTITUIDO_NOVA_VERSAO").DescricaoLiteral, contadorLinha);
                    }
                }

                // Here the current-file comparison also uses CodigoTipoValorMobiliario and
                // CodigoRegimeFiduciario, like the comparison against earlier imports.
                var Existe = _listaRegistros.Exists(a =>
                {
                    contadorAtual++;

                    // Matching the same key as the earlier-import check means a record counted as
                    // a repeat there is judged the same way here.
                    return a.CodigoTipoValorMobiliario == inf.CodigoTipoValorMobiliario &&
                               a.CodigoRegimeFiduciario == inf.CodigoRegimeFiduciario &&
                               a.Emissao == inf.Emissao &&
                               a.Series == inf.Series &&
                               a.DataReferencia == inf.DataReferencia &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).CodigoClasse == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).CodigoClasse &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).ClassificacaoRisco == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).ClassificacaoRisco &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).DataVencimento == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).DataVencimento &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).NivelSubordinacao == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).NivelSubordinacao &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).PeriodicidadeAmortizacao == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).PeriodicidadeAmortizacao &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).Quantidade == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Quantidade &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).TaxasMediasIndexadoras == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).TaxasMediasIndexadoras &&
                               ((ArquivoImportacaoCaracteristicasValoresMobiliarios)a).Valor == ((ArquivoImportacaoCaracteristicasValoresMobiliarios)inf).Valor;
                });

                if (Existe)
                {
                    // Removes the first characteristics record from this file that matches, before
                    // inf is appended.
                    _listaRegistros.RemoveAt(contadorAtual); 
                    GravarErroImportacao(inf.ValorMobiliario + " - " + inf.RegimeFiduciario + " - " + inf.Emissao + " - " + inf.Series + " - " + LiteralTraduzida("DUPLICIDADE_INFORMACAO_ARQUIVO_ATUAL").DescricaoLiteral, contadorLinha);
                }
            }

            // Runs for every call, whatever the file type and whether or not a duplicate was
            // found. The list therefore grows by one, unless a copy from the current file was
            // removed above, in which case its size stays the same.
            _listaRegistros.Add(inf);

            // Same on-demand creation as for _listaRegistros; the caller's variable receives the
            // new list through ref.
            if (_listaValoresMobiliarios == null)
            {
                _listaValoresMobiliarios = new List<ArquivoImportacaoSecuritizadora>();
            }

            // Characteristics records add nothing to the securities list. Records of every other
            // type, including types without duplicate checks, register the security they refer to
            // when it is new.
            if (tipoArquivo != TipoArquivoImportacao.CaracteristicasValoresMobiliarios)
            {
                // A security is identified here by CodigoRegimeFiduciario,
                // CodigoTipoValorMobiliario, Emissao and Series only, ignoring DataReferencia. The
                // form field list is consulted first.
                var existe = _listaValoresMobiliariosArquivoImportacaoSecuritizadora.Exists(a => a.CodigoRegimeFiduciario == inf.CodigoRegimeFiduciario &&
                                                                                                 a.CodigoTipoValorMobiliario == inf.CodigoTipoValorMobiliario &&
                                                                                                 a.Emissao == inf.Emissao &&
                                                                                                 a.Series == inf.Series);

                if (!existe)
                {
                    // Only when the form field lacks the security is the list built during this
                    // import searched, so a security named on several lines is added once.
                    existe = _listaValoresMobiliarios.Exists(a => a.CodigoRegimeFiduciario == inf.CodigoRegimeFiduciario &&
                                                                   a.CodigoTipoValorMobiliario == inf.CodigoTipoValorMobiliario &&
                                                                   a.Emissao == inf.Emissao &&
                                                                   a.Series == inf.Series);

                }

                if (!existe)
                {
                    // The whole record is stored as the entry for its security, so the first
                    // non-characteristics record seen for a new security is the one kept.
                    _listaValoresMobiliarios.Add(inf);
                }
            }

            // Empty when no earlier import matched; otherwise it holds the single index found in
            // the branch that ran.
            return errosImportacao;
        }

        #region [-Dispose-]

        /// <summary>
        /// Standard Windows Forms disposal: the component container is released only when disposing
        /// is true, which means an explicit Dispose call rather than finalization. base.Dispose
        /// runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the form created no designer components, so the check
            // keeps Dispose from being called on null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
