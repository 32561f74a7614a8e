/*
 * Copies financial statement rows from earlier filings into a new quarterly (ITR) or annual (DFP)
 * document, adjusts them to the new document's periods, and saves them. The public
 * ReaproveitarFormularioITRDFP overloads choose the source documents, gather their rows into one
 * list, shift or zero the twelve ValorConta columns (or, for DCA rows in a DFP, the period
 * number), and pass the list to SalvarAllReaproveitamento. The instance field
 * _numeroSequencialDocumento is shared state: it names the source document while rows are gathered
 * and must be switched to the new document before saving, because SalvarAllReaproveitamento reads
 * it to load the target document and to stamp every row. The instance field codigoTipoEmpresa, set
 * by the six-argument overload, drives the insurer-specific skips during the save.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.Data.Common;
using System.Collections;
using System.Transactions;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Negocios
{
    #region InfoFinaDFinNegocios
    public partial class InfoFinaDFinNegocios : NegociosBase
    {
        #region Salvar

        /// <summary>
        /// Saves each row under the document in _numeroSequencialDocumento, creating any missing
        /// chart-of-accounts version record first, then refreshes the document's pending state.
        /// reaproveitarMutacoes decides whether DCA rows are kept when the target is a quarterly
        /// document. Rows in the list are changed in place: their version number, document number,
        /// account number and identifier may all be rewritten.
        /// </summary>
        public void SalvarAllReaproveitamento(List<InfoFinaDFin> informacoes, bool reaproveitarMutacoes)
        {
            // The catch block rethrows with a bare throw, so the caller receives the original
            // exception and stack trace.
            try
            {
                Documento documento = new DocumentoNegocios().Selecionar(this._numeroSequencialDocumento);
                // Disposed when the loop ends, before AtualizarPendenciaDocumento runs.
                using (ControleVersaoPlanoContaDados versaoDados = new ControleVersaoPlanoContaDados(this.Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                {
                    // Stays 0 unless the condition below selects NovasRegras2010. Those are the
                    // only two values it can hold.
                    Int32 numeroVersaoAtivaNova = 0;
                    // Is set to true by the first row whose version is rewritten and is never
                    // reset. Every later row in the same call is therefore treated as changed,
                    // even if its own version already matched.
                    Boolean mudarPlanoVersao = false;
                    // Convert.ToInt32 throws OverflowException if the 64-bit document number is
                    // larger than Int32.MaxValue.
                    PeriodoDemonstracaoFinanceiraNegocios perDFNegocios = new PeriodoDemonstracaoFinanceiraNegocios(System.Convert.ToInt32(this._numeroSequencialDocumento));
                    // Is called before the period queries in the condition below, which read from
                    // this same instance.
                    perDFNegocios.ListarDatas();

                    // GetHashCode on an Int32 returns the same integer, so these tests compare
                    // plain enum values. Rows are forced onto the newer chart only for version 1
                    // of the document, and only when it is a quarterly filing with a quarter
                    // number of at least 1 whose quarter starts after 2017, or an annual filing
                    // whose last DFP starts after 2017.
                    if (((Documento.CodigoTipoDocumento == ((System.Int32)TipoDocumento.InformacoesTrimestrais).GetHashCode() && perDFNegocios.RetornarNumeroTrimestreItr() >= 1 && perDFNegocios.RetornarDataInicioTrimestreItr().Year > 2017) || 
                        (Documento.CodigoTipoDocumento == ((System.Int32)TipoDocumento.DemonstracoesFinanceirasPadronizadasAnuais).GetHashCode() && perDFNegocios.RetornarDataInicioUltimoDfp().Year > 2017)) && Documento.NumeroVersaoDocumento == 1)
                    {
                        // All rows whose version differs from this value will be rewritten to it
                        // below.
                        numeroVersaoAtivaNova = (int)TipoPlanoDeConta.NovasRegras2010;
                    }

                    // Uses one data object for every row, and disposes it before the pending-state
                    // update.
                    using (InfoFinaDFinDados dados = new InfoFinaDFinDados(this.Database, ASSINATURA_INFO_FINA_DFIN))
                    {
                        foreach (InfoFinaDFin info in informacoes)
                        {
                            // CodigoTipoDemonstracaoFinanceira is a string, so the enum value is
                            // turned into text before comparing. Unlike the condition above, this
                            // uses the local documento that was loaded from
                            // _numeroSequencialDocumento.
                            if (documento.CodigoTipoDocumento == ((System.Int32)TipoDocumento.InformacoesTrimestrais).GetHashCode() && info.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((System.Int32)TipoDemonstracaoFinanceira.DCA).GetHashCode().ToString())
                            {
                                // DCA rows are kept for a quarterly target only when prior-year
                                // ITR data was merged. That is the case in which the callers pass
                                // true.
                                if (!reaproveitarMutacoes)
                                {
                                    continue;
                                }
                            }

                            // Int32.Parse runs only when a new version was chosen, because &&
                            // short-circuits. A version string that is not numeric then throws
                            // FormatException.
                            if (numeroVersaoAtivaNova != 0 && numeroVersaoAtivaNova != Int32.Parse(info.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta))
                            {
                                // Example: a row on version 1, with NovasRegras2010 chosen, is
                                // moved to that version here before its version record is looked
                                // up.
                                info.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta = numeroVersaoAtivaNova.ToString();
                                mudarPlanoVersao = true;
                            }

                            /////
                            /// Se não for uma seguradora + está alterando a plano de versão de contas + DRE + versão anterior à NAG, entra na condição.
                            if ((this.codigoTipoEmpresa != (int)TipoEmpresa.Seguradora) && mudarPlanoVersao &&
                                info.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == ((System.Int32)TipoInformacaoFinanceira.Consolidado).GetHashCode().ToString() &&
                                info.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((System.Int32)TipoDemonstracaoFinanceira.DRE).GetHashCode().ToString() &&
                                numeroVersaoAtivaNova < (int)TipoPlanoDeConta.NovasRegras2010)
                            {
                                continue;
                            }
                            /////

                            /////
                            /// Se for uma seguradora + está alterando a plano de versão de contas + DRE, entra na condição.
                            if (this.codigoTipoEmpresa == (int)TipoEmpresa.Seguradora && mudarPlanoVersao &&
                                info.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira == ((System.Int32)TipoInformacaoFinanceira.Individual).GetHashCode().ToString() &&
                                (info.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((System.Int32)TipoDemonstracaoFinanceira.DRE).GetHashCode().ToString()))
                            {

                                // An insurer's individual DRE row is not saved once any version
                                // change has happened in this call.
                                continue;
                            }
                            /////


                            this.versaoPConNew = versaoDados.Selecionar
                                                (
                                                    this._numeroSequencialDocumento,
                                                    new VersaoPlanoConta
                                                    (
                                                        documento.CodigoTipoDocumento.ToString(),
                                                        info.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa.ToString(),
                                                        info.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                                        info.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                                                        info.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                                        info.PlanoConta.VersaoPlanoConta.IndicadorVersaoAtiva
                                                    )
                                                );

                            // The lookup key and the inserted record are built from the same six
                            // values: document type, company type, statement type, information
                            // type, version number and active flag. The lookup result is kept in
                            // the versaoPConNew field.
                            if (this.versaoPConNew == null)//Só salvar se não exitir
                            {
                                versaoDados.Salvar
                                 (
                                     this._numeroSequencialDocumento,
                                       new VersaoPlanoConta
                                       (
                                           documento.CodigoTipoDocumento.ToString(),
                                           info.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa.ToString(),
                                           info.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                           info.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                                           info.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                           info.PlanoConta.VersaoPlanoConta.IndicadorVersaoAtiva
                                       )
                                 );
                            }

                            // Points the row at the target document. Rows taken from an old ITR or
                            // DFP still carry their source document until this line.
                            info.PeriodoDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = this._numeroSequencialDocumento;


                            // Removes at most one leading zero. For example, "01.02" becomes
                            // "1.02" and "001" becomes "01". NumeroConta must be at least one
                            // character long, or Substring(0, 1) throws.
                            if (info.PlanoConta.NumeroConta.Substring(0, 1) == "0")
                            {
                                info.PlanoConta.NumeroConta = info.PlanoConta.NumeroConta.Substring(1);
                            }

                            // The identifier returned by the save is written back to the row, so
                            // the caller's list holds the new ids.
                            info.NumeroIdentificadorInfoFinaDFin = dados.Salvar(info);

                        }
                    }
                }
                // Runs even when the list is empty or every row was skipped, so the pending state
                // of the document is refreshed in every case.
                this.AtualizarPendenciaDocumento(true, false, this._numeroSequencialDocumento);

            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

        #region Reaproveitar Formulários - ITR e DFP

        public void ReaproveitarFormularioITRDFP(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            // Passes zero for both prior documents, with no compatibilization. If
            // numeroSequencialDocumentoAntigo is also 0, the call saves an empty list, which only
            // refreshes the document's pending state.
            this.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, 0, 0, false, '\0');
        }

        /// <summary>
        /// Entry point for reuse. When an older document of the same kind is given, the work goes
        /// to the eight-argument overload. Otherwise only the prior-year ITR and the previous DFP,
        /// if given, feed the new document.
        /// </summary>
        public void ReaproveitarFormularioITRDFP(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo, Int64 numeroSequencialDocumentoITRAnoAnterior, Int64 numeroSequencialDocumentoDFPAnterior, bool compatibilizarBalancos, char tipoCompatibilizacao)
        {
            FormularioDemonstracaoFinanceiraNegocios formDFinNegocios = new FormularioDemonstracaoFinanceiraNegocios();
            FormularioDemonstracaoFinanceira formDFinNovo = formDFinNegocios.Selecionar(numeroSequencialDocumentoNovo);
            // Must be set before any save, because SalvarAllReaproveitamento reads
            // codigoTipoEmpresa for its insurer-only and non-insurer rules.
            this.codigoTipoEmpresa = formDFinNovo.Documento.CompanhiaAberta.TipoEmpresa;

            DocumentoNegocios docNegocios = new DocumentoNegocios();
            Documento documentoNovo = docNegocios.Selecionar(numeroSequencialDocumentoNovo);
            
            IList<PeriodoDemonstracaoFinanceira> periodos = null;
            // The periods are listed once here and passed down, so both branches and the helper
            // methods work from the new document's period set.
            using (PeriodoDemonstracaoFinanceiraDados perDFinDados = new PeriodoDemonstracaoFinanceiraDados(this.Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8"))
            {
                periodos = perDFinDados.Listar(documentoNovo.NumeroSequencialDocumento);
            }

            // A positive old-document number sends the work to the overload that copies from that
            // document. The prior-year ITR and DFP numbers travel with it.
            if (numeroSequencialDocumentoAntigo > 0)
            {
                this.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoITRAnoAnterior,
                                                    numeroSequencialDocumentoDFPAnterior, formDFinNovo, documentoNovo, periodos,
                                                    compatibilizarBalancos, tipoCompatibilizacao);
            }
            else
            {
                // Points the shared field at the new document before the helpers run and before
                // the save, which reads it.
                this._numeroSequencialDocumento = numeroSequencialDocumentoNovo;

                // Filled by reference by the two helper methods below. If neither prior document
                // is given, it stays empty.
                List<InfoFinaDFin> listaInfoFinaDFinNovo = new List<InfoFinaDFin>();
                bool reaproveitarMutacoes = false;
                if (numeroSequencialDocumentoITRAnoAnterior > 0)
                {
                    this.ReaproveitarFormularioITRAnoAnterior(ref listaInfoFinaDFinNovo, formDFinNovo, documentoNovo,
                                                                numeroSequencialDocumentoITRAnoAnterior, periodos, numeroSequencialDocumentoDFPAnterior);

                    // Only when prior-year ITR rows were merged does the save keep DCA rows for a
                    // quarterly target.
                    reaproveitarMutacoes = true;
                }

                if (numeroSequencialDocumentoDFPAnterior > 0)
                {
                    this.ReaproveitarFormularioDFPUltimoExercicioITR(ref listaInfoFinaDFinNovo, formDFinNovo, documentoNovo,
                                                                       numeroSequencialDocumentoDFPAnterior, periodos, compatibilizarBalancos, tipoCompatibilizacao);
                }

                // Saves whatever the helpers gathered, possibly nothing.
                this.SalvarAllReaproveitamento(listaInfoFinaDFinNovo, reaproveitarMutacoes);
            }
        }


        /// <summary>
        /// Reaproveita de uma ITR para uma DFP no mesmo ano fiscal.
        /// </summary>
        public void ReaproveitarFormularioITRDFP(Int64 numeroSequencialDocumentoAntigo, Int64 numeroSequencialDocumentoITRAnoAnterior, Int64 numeroSequencialDocumentoDFPAnterior, FormularioDemonstracaoFinanceira formDFinNovo, Documento documentoNovo, IList<PeriodoDemonstracaoFinanceira> periodos, bool compatibilizarBalancos, char tipoCompatibilizacao)
        {
            // While rows are gathered, the shared field names the old document. It stays that way
            // on the early return and on any path that does not save; only a save path moves it to
            // the new document.
            this._numeroSequencialDocumento = numeroSequencialDocumentoAntigo;

            PeriodoDemonstracaoFinanceira perFinalDFP = null;

            FormularioDemonstracaoFinanceiraNegocios formDFinNegocios = new FormularioDemonstracaoFinanceiraNegocios();
            FormularioDemonstracaoFinanceira formDFinAntigo = formDFinNegocios.Selecionar(numeroSequencialDocumentoAntigo);

            /// Se for tipos de empresas diferentes, não permite migrar
            if (formDFinNovo.Documento.CompanhiaAberta.TipoEmpresa != formDFinAntigo.Documento.CompanhiaAberta.TipoEmpresa)
            {
                // Nothing is saved when the old and new filers are different kinds of company.
                return;
            }

            // These flags record which period numbers the new document has. The quarterly branch
            // maps ids 1 to 6 onto them, and the annual branch maps three TipoPeriodoDFP values.
            bool temExercicioCorrente = false;

            bool temExercicioAnterior = false;//DF Individuais    -- O Exercicio "Resultado Acumulado" será tratado como o exercicio anterior.

            bool temExercicioCorrenteOut = false;

            bool temTrimestreAnterior = false;

            bool temTrimestreAnteriorComputadoPeriodo = false;

            bool temExercicioAnteriorComputadoPeriodo = false;

            if (documentoNovo != null)
            {
                List<InfoFinaDFin> listaInfoFinaDFinNovo = new List<InfoFinaDFin>();
                List<InfoFinaDFin> listaInfoFinaDFinAntigo = new List<InfoFinaDFin>();
                List<InfoFinaDFin> listaInfoFinaDFinAntigoAnterior = new List<InfoFinaDFin>();

                #region ListarInfoFinaDFinAntigo

                // With a prior-year ITR, current-year rows come from the old document. Without an
                // old document they come from the previous DFP. Prior-year rows always come from
                // the ITR.
                if (numeroSequencialDocumentoAntigo > 0 && numeroSequencialDocumentoITRAnoAnterior > 0)
                {
                    listaInfoFinaDFinAntigo.AddRange(this.ListarAll(numeroSequencialDocumentoAntigo));

                    listaInfoFinaDFinAntigoAnterior.AddRange(this.ListarAll(numeroSequencialDocumentoITRAnoAnterior));
                }
                else if (numeroSequencialDocumentoDFPAnterior > 0 && numeroSequencialDocumentoITRAnoAnterior > 0)
                {
                    listaInfoFinaDFinAntigo.AddRange(this.ListarAll(numeroSequencialDocumentoDFPAnterior));

                    listaInfoFinaDFinAntigoAnterior.AddRange(this.ListarAll(numeroSequencialDocumentoITRAnoAnterior));
                }
                else
                {
                    // With neither source pair, the list is filled straight from the chart of
                    // accounts for the old document number. The chart version and the language are
                    // chosen first.
                    Int32 codTipoPlanoDeConta = 0;
                    // When ProtocoloEntrega is set, codTipoPlanoDeConta stays 0.
                    if (documentoNovo.ProtocoloEntrega == null)
                    {
                        // Example: a type 3 document dated in 2017 uses SemNAGePagina, while the
                        // same type dated in 2018, or a type 5 document, uses NovasRegras2010.
                        if ((documentoNovo.CodigoTipoDocumento == 3 || documentoNovo.CodigoTipoDocumento == 4) && documentoNovo.DataReferenciaDocumento.Year < 2018)
                        {
                            codTipoPlanoDeConta = (int)TipoPlanoDeConta.SemNAGePagina;
                        }
                        else
                        {
                            codTipoPlanoDeConta = (int)TipoPlanoDeConta.NovasRegras2010;
                        }
                    }
                    Int32 codTipoIdioma = (int)Idiomas.Ingles;
                    // English is used unless the configured language equals the literal "PT-BR".
                    if (Idioma.IdiomaConfigurado == "PT-BR")
                    {
                        codTipoIdioma = (int)Idiomas.Portugues;
                    }
                    listaInfoFinaDFinNovo.AddRange(this.ListarAllPlanoContasNovo(numeroSequencialDocumentoAntigo, formDFinNovo.Documento.CompanhiaAberta.TipoEmpresa, documentoNovo.CodigoTipoDocumento, codTipoPlanoDeConta, codTipoIdioma));
                }

                // Only DRE and DMPL rows are taken from the current-year source. The prior-year
                // ITR supplies DRA, MUDP, DA, both DFC layouts, and DCA rows of period 4 only. The
                // listed objects are added as they are and are changed in place later.
                if (listaInfoFinaDFinAntigo.Count > 0 || listaInfoFinaDFinAntigoAnterior.Count > 0)
                {
                    foreach (InfoFinaDFin item in listaInfoFinaDFinAntigo)
                    {
                        if (item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((Int32)TipoDemonstracaoFinanceira.DRE).GetHashCode().ToString() ||
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((Int32)TipoDemonstracaoFinanceira.DMPL).GetHashCode().ToString())
                        {
                            listaInfoFinaDFinNovo.Add(item);
                        }
                    }

                    foreach (InfoFinaDFin item in listaInfoFinaDFinAntigoAnterior)
                    {
                        if (item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((Int32)TipoDemonstracaoFinanceira.DRA).GetHashCode().ToString() ||
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((Int32)TipoDemonstracaoFinanceira.MUDP).GetHashCode().ToString() ||
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((Int32)TipoDemonstracaoFinanceira.DA).GetHashCode().ToString() ||
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((Int32)TipoDemonstracaoFinanceira.DFC_MD).GetHashCode().ToString() ||
                            item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((Int32)TipoDemonstracaoFinanceira.DFC_MI).GetHashCode().ToString() ||
                            (item.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira == ((Int32)TipoDemonstracaoFinanceira.DCA).GetHashCode().ToString() && item.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 4))
                        {
                            listaInfoFinaDFinNovo.Add(item);
                        }
                    }
                }

                #endregion

                // If VerificarNovaVersaoITRDFP returns true, the else branch at the end saves the
                // gathered list with SalvarAll. None of the period adjustments below are applied.
                if (!this.VerificarNovaVersaoITRDFP(numeroSequencialDocumentoAntigo, documentoNovo.NumeroSequencialDocumento))
                {
                    if (documentoNovo.CodigoTipoDocumento == ((System.Int32)TipoDocumento.InformacoesTrimestrais).GetHashCode())
                    {
                        using (PeriodoDemonstracaoFinanceiraDados dadosPer = new PeriodoDemonstracaoFinanceiraDados(this.Database, "4B50A099-FBD8-43b7-8BF3-87D8624E24B8"))
                        {
                            // Reads period 1 of the old document. Its start date decides below
                            // whether the old data covers the same accumulated range as the new
                            // document.
                            perFinalDFP = dadosPer.Selecionar(numeroSequencialDocumentoAntigo, 1);
                        }
                        // Used as a default when the new document has no period 1.
                        PeriodoDemonstracaoFinanceira per1 = new PeriodoDemonstracaoFinanceira();

                        #region For each periodo

                        // Sets one flag for each period number present in the new document and
                        // remembers its period 1.
                        foreach (PeriodoDemonstracaoFinanceira info in periodos)
                        {
                            if (info.NumeroIdentificacaoPeriodo == 1)
                            {
                                temExercicioCorrente = true;
                                per1 = info;
                            }
                            else if (info.NumeroIdentificacaoPeriodo == 2)
                            {
                                temTrimestreAnterior = true;
                            }
                            else if (info.NumeroIdentificacaoPeriodo == 3)
                            {
                                temExercicioAnterior = true;
                            }
                            else if (info.NumeroIdentificacaoPeriodo == 4)
                            {
                                temExercicioCorrenteOut = true;
                            }
                            else if (info.NumeroIdentificacaoPeriodo == 5)
                            {
                                temTrimestreAnteriorComputadoPeriodo = true;
                            }
                            else if (info.NumeroIdentificacaoPeriodo == 6)
                            {
                                temExercicioAnteriorComputadoPeriodo = true;
                            }
                        }

                        // Every column is compatibilized first. The zeroing below then clears the
                        // columns the new document already has its own period for.
                        foreach (InfoFinaDFin info in listaInfoFinaDFinNovo)
                        {
                            info.ValorConta1 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta1);
                            info.ValorConta2 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta2);
                            info.ValorConta3 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta3);
                            info.ValorConta4 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta4);
                            info.ValorConta5 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta5);
                            info.ValorConta6 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta6);
                            info.ValorConta7 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta7);
                            info.ValorConta8 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta8);
                            info.ValorConta9 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta9);
                            info.ValorConta10 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta10);
                            info.ValorConta11 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta11);
                            info.ValorConta12 = CompatibilizarValores(compatibilizarBalancos, tipoCompatibilizacao, info.ValorConta12);

                            // Both documents start period 1 on the same date, so their accumulated
                            // values line up. Column 1 and column 3 keep the copied figures, and
                            // columns 2, 4, 5 and 6 are cleared only where the new document has
                            // that period.
                            if (per1.DataInicioPeriodo == perFinalDFP.DataInicioPeriodo)
                            {
                                #region Dados acumulados o inicio do documento

                                if (temTrimestreAnterior)
                                {
                                    info.ValorConta2 = decimal.Zero;
                                }
                                if (temExercicioCorrenteOut)
                                {
                                    info.ValorConta4 = decimal.Zero;
                                }
                                if (temTrimestreAnteriorComputadoPeriodo)
                                {
                                    info.ValorConta5 = decimal.Zero;
                                }
                                if (temExercicioAnteriorComputadoPeriodo)
                                {
                                    info.ValorConta6 = decimal.Zero;
                                }

                                #endregion
                            }
                            else
                            {
                                #region Dados de outro trimestre

                                // The documents cover different quarters, so current-period values
                                // are cleared as well. Example: with new periods 1, 2 and 4,
                                // columns 1 to 4 become zero, while columns 5 and 6 keep their
                                // compatibilized values.
                                if (temExercicioCorrente)
                                {
                                    info.ValorConta1 = decimal.Zero;
                                }

                                //Exercício Autalizado e Reemitido não existem em ITR, pois não possuem Notas Explicativas
                                info.ValorConta2 = decimal.Zero;
                                info.ValorConta3 = decimal.Zero;

                                if (temExercicioCorrenteOut)
                                {
                                    info.ValorConta4 = decimal.Zero;
                                }
                                if (temTrimestreAnteriorComputadoPeriodo)
                                {
                                    info.ValorConta5 = decimal.Zero;
                                }
                                if (temExercicioAnteriorComputadoPeriodo)
                                {
                                    info.ValorConta6 = decimal.Zero;
                                }

                                #endregion
                            }
                        }

                        // Switches the shared field to the new document before the helpers merge
                        // prior-year data and before the save.
                        this._numeroSequencialDocumento = documentoNovo.NumeroSequencialDocumento;

                        bool reaproveitarMutacoes = false;
                        // Same merging steps as the six-argument overload's path that has no old
                        // document, applied on top of the adjusted rows.
                        if (numeroSequencialDocumentoITRAnoAnterior > 0)
                        {
                            this.ReaproveitarFormularioITRAnoAnterior(ref listaInfoFinaDFinNovo, formDFinNovo, documentoNovo, numeroSequencialDocumentoITRAnoAnterior, periodos, numeroSequencialDocumentoDFPAnterior);
                            reaproveitarMutacoes = true;
                        }

                        if (numeroSequencialDocumentoDFPAnterior > 0)
                        {
                            // The previous DFP number is passed here, as in the parameterless path.
                            this.ReaproveitarFormularioDFPUltimoExercicioITR(ref listaInfoFinaDFinNovo, formDFinNovo, documentoNovo, numeroSequencialDocumentoDFPAnterior,
                                                                                periodos, compatibilizarBalancos, tipoCompatibilizacao);
                        }

                        // The mutation flag set above decides whether DCA rows survive the save
                        // for this quarterly target.
                        this.SalvarAllReaproveitamento(listaInfoFinaDFinNovo, reaproveitarMutacoes);

                        #endregion

                    } //Informação Trimestral
                    else if (documentoNovo.CodigoTipoDocumento == ((System.Int32)TipoDocumento.DemonstracoesFinanceirasPadronizadasAnuais).GetHashCode())
                    {
                        #region For each periodo

                        // Unlike the quarterly branch, only three period kinds are recognised
                        // here. The other period numbers leave every flag unchanged.
                        foreach (PeriodoDemonstracaoFinanceira info in periodos)
                        {
                            if (info.NumeroIdentificacaoPeriodo == ((System.Int32)TipoPeriodoDFP.ExercicioCorrente).GetHashCode())
                            {
                                temExercicioCorrente = true;
                            }
                            else if (info.NumeroIdentificacaoPeriodo == ((System.Int32)TipoPeriodoDFP.ExercicioAnterior).GetHashCode())
                            {
                                temExercicioAnterior = true;
                            }
                            else if (info.NumeroIdentificacaoPeriodo == ((System.Int32)TipoPeriodoDFP.AntesReapresentacao).GetHashCode())
                            {
                                temExercicioCorrenteOut = true;
                            }
                        }

                        //Modificar os períodos que veem da ITR para DF 

                        foreach (InfoFinaDFin info in listaInfoFinaDFinNovo)
                        {
                            // Non-DCA rows move one column to the right: the ITR current figure
                            // becomes the DFP prior-year figure. Example: with col1 100 and col2
                            // 80, and a DFP that has current and prior periods but no
                            // AntesReapresentacao, the result is col1 0, col2 100 and col3 0.
                            if (info.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira != ((System.Int32)TipoDemonstracaoFinanceira.DCA).GetHashCode().ToString())
                            {
                                // The two originals are copied first because column 1 is cleared
                                // before column 2 receives its old value.
                                decimal valorConta1Bkp = Decimal.Zero;
                                decimal valorConta2Bkp = Decimal.Zero;

                                valorConta1Bkp = info.ValorConta1;
                                valorConta2Bkp = info.ValorConta2;

                                //O exercicio Anterior na ITR, é o Exercicio Anterior é o Exercicio corrente na DFP.
                                if (temExercicioCorrente)
                                {
                                    // Column 1 keeps the ITR figure when the new document has no
                                    // current period.
                                    info.ValorConta1 = decimal.Zero;
                                }
                                if (temExercicioAnterior)
                                {
                                    info.ValorConta2 = valorConta1Bkp;
                                }
                                else
                                {
                                    info.ValorConta2 = decimal.Zero;
                                }

                                //Se existir no novo formulário, pega os dados da ITR, caso contrario zero.
                                if (temExercicioCorrenteOut)
                                {
                                    info.ValorConta3 = valorConta2Bkp;
                                }
                                else
                                {
                                    info.ValorConta3 = decimal.Zero;
                                }
                            }
                            else
                            {
                                //Substitui os periodos do novo formulário para o antigo. Consequentimente, os periodos válidos se tornam zero.

                                if (info.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == ((System.Int32)TipoPeriodoDFP.ExercicioCorrente).GetHashCode())
                                {
                                    // DCA rows keep their values but move to the next period
                                    // number instead. The else-if chain moves each row at most
                                    // once, so a row moved from current to prior is not shifted
                                    // again.
                                    if (temExercicioAnterior)
                                    {
                                        info.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = ((System.Int32)TipoPeriodoDFP.ExercicioAnterior).GetHashCode();//2
                                    }
                                    else
                                    {
                                        // Period number 0 marks a row that has no matching period
                                        // in the new document.
                                        info.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 0;
                                    }
                                }
                                else if (info.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == ((System.Int32)TipoPeriodoDFP.ExercicioAnterior).GetHashCode())
                                {
                                    if (temExercicioCorrenteOut)
                                    {
                                        info.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = ((System.Int32)TipoPeriodoDFP.AntesReapresentacao).GetHashCode();//3
                                    }
                                    else
                                    {
                                        info.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 0;
                                    }
                                }
                                else if (info.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == ((System.Int32)TipoPeriodoDFP.AntesReapresentacao).GetHashCode())
                                {
                                    // The oldest DFP period has no later slot to move into, so it
                                    // is always cleared.
                                    info.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = 0;
                                }
                            }
                        }

                        // Switches the shared field to the new document before saving.
                        this._numeroSequencialDocumento = documentoNovo.NumeroSequencialDocumento;

                        // false is passed because the DCA filter in the save only applies when the
                        // target is a quarterly document.
                        this.SalvarAllReaproveitamento(listaInfoFinaDFinNovo, false);
                        #endregion

                    } //Padronizada
                }
                else
                {
                    // The rows are saved under the new document exactly as gathered, without
                    // period shifting or compatibilization.
                    this._numeroSequencialDocumento = documentoNovo.NumeroSequencialDocumento;
                    this.SalvarAll(listaInfoFinaDFinNovo);
                }
            }
        }
        #endregion
    }
    #endregion
}
