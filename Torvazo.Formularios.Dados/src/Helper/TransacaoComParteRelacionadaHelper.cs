/*
 * Maps one row into a TransacaoComParteRelacionada. Core columns are converted directly with
 * Convert, so DBNull in a numeric, decimal or boolean one throws. The two position columns are
 * optional and are copied only when non-blank. The novaVersao flag picks where the counterparty
 * name comes from. When true, PessoaCadastrada is built from COD_IDT_PATE_CAD_PESS, NOME_PESS,
 * NUM_DOCM_IDT_PESS and COD_TIPO_PESS, and its name is copied into NomePateRelc. When false,
 * NomePateRelc is read from its own column and PessoaCadastrada is not touched. Each mode reads a
 * different set of columns, so the query behind the reader has to match the flag passed.
 */
using System;
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class TransacaoComParteRelacionadaHelper: HelperBase
    {
        /// <summary>
        /// Traduz o datareader para a entidade.
        /// </summary>
        /// <param name="dataReader">Data reader recuperado a partir da consulta no banco.</param>
        /// <param name="novaVersao">Indicador se verifica a nova versão do formulario, ou seja, 
        /// se irá popular os dados da pessoa.</param>
        /// <returns>Retorna a entidade TransacaoComParteRelacionada.</returns>
        internal static TransacaoComParteRelacionada TraduzirParaEntidade(IDataReader dataReader, bool novaVersao)
        {
            var transacaoComParteRelacionada = new TransacaoComParteRelacionada();

            transacaoComParteRelacionada.NumSeqDocm = Convert.ToInt32(dataReader["NumSeqDocm"]);
            transacaoComParteRelacionada.NumIdtTnsaPateRelc = Convert.ToInt32(dataReader["NumIdtTnsaPateRelc"]);
            transacaoComParteRelacionada.DescRelcPateRelcEmss = Convert.ToString(dataReader["DescRelcPateRelcEmss"]);
            transacaoComParteRelacionada.DescObjtCotr = Convert.ToString(dataReader["DescObjtCotr"]);
            transacaoComParteRelacionada.ValMontEnvldoNeg = Convert.ToDecimal(dataReader["ValMontEnvldoNeg"]);
            // ValMontItresePateRelc, and ValSaldExis further down, are read as strings, so
            // whatever text the column holds is kept with no numeric parsing.
            transacaoComParteRelacionada.ValMontItresePateRelc = Convert.ToString(dataReader["ValMontItresePateRelc"]);
            transacaoComParteRelacionada.DescGarnSeguRelc = Convert.ToString(dataReader["DescGarnSeguRelc"]);
            transacaoComParteRelacionada.DescDuraTnsa = Convert.ToString(dataReader["DescDuraTnsa"]);
            transacaoComParteRelacionada.DescCondResc = Convert.ToString(dataReader["DescCondResc"]);
            transacaoComParteRelacionada.DescNatDebRazOprc = Convert.ToString(dataReader["DescNatDebRazOprc"]);
            transacaoComParteRelacionada.FatTaxaJuro = Convert.ToDecimal(dataReader["FatTaxaJuro"]);
            // Only the date goes through the inherited RetornarCampo<DateTime> instead of Convert.
            transacaoComParteRelacionada.DataTnsa = RetornarCampo<DateTime>(dataReader["DataTnsa"]);
            transacaoComParteRelacionada.ValSaldExis = Convert.ToString(dataReader["ValSaldExis"]);
            // Convert.ToBoolean accepts a bool, a number (non-zero is true) or the text
            // "True"/"False"; DBNull throws InvalidCastException.
            transacaoComParteRelacionada.IndTnsaEDvda = Convert.ToBoolean(dataReader["IndTnsaEDvda"]);
            
            // This test skips both DBNull (whose text is empty) and blank values; when skipped,
            // CodigoOpcaoPosicao keeps whatever the new entity held.
            if (!string.IsNullOrEmpty(dataReader["CodPosContrEmissor"].ToString()))
            {
                if (!(DBNull.Value == dataReader["CodPosContrEmissor"]))
                {
                    transacaoComParteRelacionada.CodigoOpcaoPosicao = Convert.ToInt32(dataReader["CodPosContrEmissor"]);
                }
            }

            // Defaulting to an empty string means DescOutraPosicaodoCretor is never null on
            // return, whether or not the column below has a value.
            transacaoComParteRelacionada.DescOutraPosicaodoCretor = string.Empty;
            
            if (!string.IsNullOrEmpty(dataReader["DescPosContrEmissor"].ToString()))
            {
                if (!(DBNull.Value == dataReader["DescPosContrEmissor"]))
                {
                    transacaoComParteRelacionada.DescOutraPosicaodoCretor = Convert.ToString(dataReader["DescPosContrEmissor"]);
                }
            }
            
            if (novaVersao)
            {
                // PessoaCadastrada is created before any column is checked, so in this mode it is
                // never null, even when all four person columns are blank.
                transacaoComParteRelacionada.PessoaCadastrada = new Pessoa();

                if (!string.IsNullOrEmpty(dataReader["COD_IDT_PATE_CAD_PESS"].ToString()))
                {
                    if (!(DBNull.Value == dataReader["COD_IDT_PATE_CAD_PESS"]))
                    {
                        // The value goes through its text and int.Parse, so it must read as a
                        // whole number within int range, or FormatException or OverflowException
                        // is thrown.
                        transacaoComParteRelacionada.PessoaCadastrada.NumeroPessoa
                            = int.Parse(dataReader["COD_IDT_PATE_CAD_PESS"].ToString());    
                    }
                }

                if (!string.IsNullOrEmpty(dataReader["NOME_PESS"].ToString()))
                {
                    if (!(DBNull.Value == dataReader["NOME_PESS"]))
                    {
                        // The name is trimmed and then mirrored into NomePateRelc, so callers that
                        // read NomePateRelc get the name in both modes; " X " becomes "X". A blank
                        // NOME_PESS leaves NomePateRelc unset.
                        transacaoComParteRelacionada.PessoaCadastrada.NomePessoa
                            = dataReader["NOME_PESS"].ToString().Trim();

                        transacaoComParteRelacionada.NomePateRelc = transacaoComParteRelacionada.PessoaCadastrada.NomePessoa;
                    }
                }

                if (!string.IsNullOrEmpty(dataReader["NUM_DOCM_IDT_PESS"].ToString()))
                {
                    if (!(DBNull.Value == dataReader["NUM_DOCM_IDT_PESS"]))
                    {
                        transacaoComParteRelacionada.PessoaCadastrada.IdentificacaoPessoa
                            = dataReader["NUM_DOCM_IDT_PESS"].ToString().Trim();
                    }
                }

                if (!string.IsNullOrEmpty(dataReader["COD_TIPO_PESS"].ToString()))
                {
                    if (!(DBNull.Value == dataReader["COD_TIPO_PESS"]))
                    {
                        // Only the exact text "1" maps to Fisica. Any other non-blank value, such
                        // as "2" or " 1", becomes Juridica, and a blank value leaves TipoPessoa at
                        // the Pessoa default.
                        transacaoComParteRelacionada.PessoaCadastrada.TipoPessoa =
                                dataReader["COD_TIPO_PESS"].ToString() == "1" ? TipoPessoa.Fisica : TipoPessoa.Juridica;
                    }
                }
            }
            else
            {
                // Convert.ToString turns DBNull into an empty string here, so NomePateRelc is
                // never null in this mode.
                transacaoComParteRelacionada.NomePateRelc = Convert.ToString(dataReader["NomePateRelc"]);
            }

            return transacaoComParteRelacionada;
        }
    }
}
