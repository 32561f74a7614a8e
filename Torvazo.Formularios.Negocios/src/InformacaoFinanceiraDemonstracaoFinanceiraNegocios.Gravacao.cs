/*
 * Writes a list of financial-statement entries for one document, and validates spreadsheet
 * accounts into a message table. SalvarImportacao and SalvarReaproveitar take the document from
 * the field _numeroSequencialDocumento. For each entry they make sure a chart-of-accounts version
 * record exists, save the entry to get its identifier, and upsert its columns keyed by document,
 * period, entry identifier and column. Then they insert its account descriptions.
 * SalvarValoresPlanoConta instead takes the document from each entry and updates descriptions, and
 * all three finish by updating the document's pending status. ValidarContas rebuilds the shared
 * dtMensagens table, then runs level validation and, only if that yields no rows, formula
 * validation.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;

#endregion

namespace Torvazo.Formularios.Negocios {
    /// <summary>
    ///     Classe que controla os métodos de Inserir, Alterar, Excluir, Selecionar para a Informação Financeira de
    ///     Demonstração Financeira.
    /// </summary>
    public partial class InformacaoFinanceiraDemonstracaoFinanceiraNegocios : NegociosBase {
        #region Salvar

        /// <summary>
        ///     <description>Método que salva importação.</description>
        /// </summary>
        /// <param name="informacoes"></param>
        public void SalvarImportacao(List<InformacaoFinanceiraDemonstracaoFinanceira> informacoes) {
            // The catch block below rethrows with a bare throw, so callers get the original
            // exception and stack trace, and no rollback or cleanup is done here. Rows written for
            // earlier entries stay written when a later one fails.
            try {
                // The document is loaded once, before the loop. Its CodigoTipoDocumento is used
                // for the version lookup and save. The columns below instead copy the type code
                // from each entry's own Documento object.
                DocumentoNegocios doc = new DocumentoNegocios();
                Documento documento = doc.Selecionar(_numeroSequencialDocumento);

                // Each entry is handled fully, through version, entry, columns and descriptions,
                // before the next one starts. An empty list skips the loop but still updates the
                // pending status.
                foreach (InformacaoFinanceiraDemonstracaoFinanceira informacaoFinanceira in informacoes) {
                    // The lookup result is kept in the class field versaoPConNew rather than a
                    // local, so after the loop it holds the result for the last entry.
                    using (
                            ControleVersaoPlanoContaDados d = new ControleVersaoPlanoContaDados(base.Database,
                                    ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS)) {
                        //Seleciona a versão do plano de contas de acordo com o documento
                        versaoPConNew = d.Selecionar(_numeroSequencialDocumento,
                                new VersaoPlanoConta(documento.CodigoTipoDocumento.ToString(),
                                        informacaoFinanceira.FormularioDemonstracaoFinanceira.Documento.
                                                CompanhiaAberta.TipoEmpresa.ToString(),
                                        informacaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                        informacaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                                        informacaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                        informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                IndicadorVersaoAtiva));

                        //Salva a versão do plano de contas de acordo com o documento
                        if (versaoPConNew == null) {
                            // Insert the version only when the lookup with the same six values
                            // returned null. A second entry with the same version key finds the
                            // row saved for the first one and does not insert it again.
                            d.Salvar(
                                    _numeroSequencialDocumento,
                                    new VersaoPlanoConta(documento.CodigoTipoDocumento.ToString(),
                                            informacaoFinanceira.FormularioDemonstracaoFinanceira.Documento.
                                                    CompanhiaAberta.TipoEmpresa.ToString(),
                                            informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                    CodigoTipoDemonstracaoFinanceira,
                                            informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                    CodigoTipoInformacaoFinanceira,
                                            informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                    NumeroVersaoPlanoConta,
                                            informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                    IndicadorVersaoAtiva));
                        }
                    }

                    // The entry has to be saved before its columns and descriptions, because both
                    // copy the identifier that Salvar returns.
                    using (
                            InformacaoFinanceiraDemonstracaoFinanceiraDados infoFDados = new
                                    InformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database,
                                    ASSINATURA_INFO_FINAN_DEMONS_FINAN)) {
                        // The document number is stamped from the field, overriding whatever the
                        // caller set on the entry's Documento.
                        informacaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                                _numeroSequencialDocumento;
                        // The returned identifier replaces the entry's
                        // NumeroIdentificadorInfoFinaDFin. Without this assignment, the columns
                        // and descriptions would carry the entry's previous value.
                        informacaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoFDados.Salvar(informacaoFinanceira);
                    }

                    // One data-access object serves all columns of this entry and is disposed when
                    // they are done.
                    using (
                            ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados colInfoFDados = new
                                    ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database,
                                    ASSINATURA_COLUNAS_DADOS)) {
                        // Each column has its own nested
                        // InformacaoFinanceiraDemonstracaoFinanceira reference. It is filled from
                        // the parent entry, since the column data layer reads its keys from there.
                        foreach (
                                ColunasInformacaoFinanceiraDemonstracaoFinanceira coluna in
                                        informacaoFinanceira.ColunasInformacaoFinanceiraDemonstracaoFinanceira) {
                            // The number comes from the field, the same value stamped on the entry
                            // above.
                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento
                                    .NumeroSequencialDocumento =
                                    _numeroSequencialDocumento;
                            // The document type and company type are written as strings on the
                            // column's plan version, taken from the entry's Documento and
                            // CompanhiaAberta.
                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.
                                    CodigoTipoDocumento = informacaoFinanceira.FormularioDemonstracaoFinanceira.
                                            Documento.CodigoTipoDocumento.ToString();
                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.
                                    CodigoTipoEmpresa =
                                    informacaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.
                                            TipoEmpresa.ToString();
                            // This links the column to the identifier just returned by the entry
                            // save.
                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin =
                                    informacaoFinanceira.NumeroIdentificadorInfoFinaDFin;
                            // The four keys are passed as strings. For example, document 123,
                            // period 1, entry 45 and column 2 give ("123", "1", "45", "2"). A
                            // non-null result means a row with that key already exists.
                            ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaInfoFDFinBanco =
                                    colInfoFDados.VerificarExistenciaColuna(
                                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.
                                                    FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento
                                                    .ToString(), coluna.PeriodoDemonstracaoFinanceira.
                                                    NumeroIdentificacaoPeriodo.ToString(), informacaoFinanceira.
                                                    NumeroIdentificadorInfoFinaDFin.ToString(), coluna.
                                                    NumeroIdentificacaoColuna.ToString());
                            // The upsert gives a column a single stored row per key, even when the
                            // same data is saved more than once.
                            if (colunaInfoFDFinBanco != null) {
                                // The existing row is passed together with the new values.
                                colInfoFDados.Atualizar(coluna, colunaInfoFDFinBanco);
                            } else {
                                // No row was found for this key, so a new one is inserted.
                                colInfoFDados.Salvar(coluna);
                            }
                        }
                    }

                    // The language code is worked out once per entry, before its descriptions are
                    // saved.
                    using (
                            DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados descricaoInfoFinanDados = new
                                    DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database,
                                    ASSINATURA_DESCRICAO_DADOS)) {
                        // The string comparison below is exact and case-sensitive. So only "PT-BR"
                        // gives 1, and any other value, including "pt-BR" or null, keeps 2.
                        int codigoIdioma = 2; //Default inglês
                        // Idioma.IdiomaConfigurado is read through the type itself, so every entry
                        // in a run uses whatever value it has at that moment.
                        if (Idioma.IdiomaConfigurado == "PT-BR")
                            codigoIdioma = 1; //Português


                        //Salvar todas as descrições
                        foreach (
                                DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira descricaoInfoFinan in
                                        informacaoFinanceira.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira)
                        {
                            // Descriptions are always inserted with Salvar here, with no existence
                            // check as there is for columns.
                            descricaoInfoFinan.InformacaoFinanceiraDemonstracaoFinanceira.
                                    FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                                    _numeroSequencialDocumento;
                            // Each description gets a new Idioma built only from the chosen code,
                            // replacing any language already set on it.
                            descricaoInfoFinan.Idioma = new Idioma(codigoIdioma, string.Empty, string.Empty);
                            descricaoInfoFinan.InformacaoFinanceiraDemonstracaoFinanceira.
                                    NumeroIdentificadorInfoFinaDFin = informacaoFinanceira.
                                            NumeroIdentificadorInfoFinaDFin;
                            // This relies on the entry identifier assigned just above, which links
                            // the description to the entry saved in this iteration.
                            descricaoInfoFinanDados.Salvar(descricaoInfoFinan);                            
                        }
                    }
                }
                // This runs once, after all entries, with the flags true and false and the field's
                // document number.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            } catch (Exception) {
                // The bare throw keeps the original stack trace.
                throw;
            }
        }


        /// <summary>
        ///     <description>Método que salva reaproveitamento ou congelamento.</description>
        /// </summary>
        /// <param name="informacoes"></param>
        public void SalvarReaproveitar(List<InformacaoFinanceiraDemonstracaoFinanceira> informacoes) {
            // The same steps as SalvarImportacao, in the same order, except for the column filter
            // below. Errors are rethrown unchanged.
            try {
                // The document is read once by the field's number, and its type code drives the
                // version lookup for every entry.
                DocumentoNegocios doc = new DocumentoNegocios();
                Documento documento = doc.Selecionar(_numeroSequencialDocumento);

                // Entries are written one after another, and a failure partway leaves the earlier
                // entries saved.
                foreach (InformacaoFinanceiraDemonstracaoFinanceira informacaoFinanceira in informacoes) {
                    // This is the same version check as in the import: look up, then insert only
                    // when the lookup returns null, leaving the result in versaoPConNew.
                    using (
                            ControleVersaoPlanoContaDados d = new ControleVersaoPlanoContaDados(base.Database,
                                    ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS)) {
                        //Seleciona a versão do plano de contas de acordo com o documento
                        versaoPConNew = d.Selecionar(_numeroSequencialDocumento,
                                new VersaoPlanoConta(documento.CodigoTipoDocumento.ToString(),
                                        informacaoFinanceira.FormularioDemonstracaoFinanceira.Documento.
                                                CompanhiaAberta.TipoEmpresa.ToString(),
                                        informacaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDemonstracaoFinanceira,
                                        informacaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoInformacaoFinanceira,
                                        informacaoFinanceira.PlanoConta.VersaoPlanoConta.NumeroVersaoPlanoConta,
                                        informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                IndicadorVersaoAtiva));

                        //Salva a versão do plano de contas de acordo com o documento
                        if (versaoPConNew == null) {
                            // This insert is reached only when the version lookup found nothing
                            // for these six values.
                            d.Salvar(
                                    _numeroSequencialDocumento,
                                    new VersaoPlanoConta(documento.CodigoTipoDocumento.ToString(),
                                            informacaoFinanceira.FormularioDemonstracaoFinanceira.Documento.
                                                    CompanhiaAberta.TipoEmpresa.ToString(),
                                            informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                    CodigoTipoDemonstracaoFinanceira,
                                            informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                    CodigoTipoInformacaoFinanceira,
                                            informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                    NumeroVersaoPlanoConta,
                                            informacaoFinanceira.PlanoConta.VersaoPlanoConta.
                                                    IndicadorVersaoAtiva));
                        }
                    }
                    // The entry is saved unconditionally, and the returned identifier is assigned
                    // to it before the columns use it.
                    using (
                            InformacaoFinanceiraDemonstracaoFinanceiraDados infoFDados = new
                                    InformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database,
                                    ASSINATURA_INFO_FINAN_DEMONS_FINAN)) {
                        // The field's document number overrides the one on the entry.
                        informacaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                                _numeroSequencialDocumento;
                        // Columns and descriptions below depend on this new identifier.
                        informacaoFinanceira.NumeroIdentificadorInfoFinaDFin = infoFDados.Salvar(informacaoFinanceira);
                    }

                    // All non-skipped columns of the entry share one data-access object.
                    using (
                            ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados colInfoFDados = new
                                    ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database,
                                    ASSINATURA_COLUNAS_DADOS)) {
                        // Columns are filtered by period number. Only those whose period is not 4
                        // are written.
                        foreach (
                                ColunasInformacaoFinanceiraDemonstracaoFinanceira coluna in
                                        informacaoFinanceira.ColunasInformacaoFinanceiraDemonstracaoFinanceira) {
                            //Não faz nada se a coluna for de comparação
                            if (coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == 4) {
                                // A period-4 column is neither inserted nor updated, so whatever
                                // row is already stored for it keeps its values.
                                continue;
                            }

                            // From here the keys are filled exactly as in the import path.
                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento
                                    .NumeroSequencialDocumento =
                                    _numeroSequencialDocumento;
                            // The type codes are copied as strings from the entry's own Documento.
                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.
                                    CodigoTipoDocumento = informacaoFinanceira.FormularioDemonstracaoFinanceira.
                                            Documento.CodigoTipoDocumento.ToString();
                            // The company type comes from the entry's CompanhiaAberta.
                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.
                                    CodigoTipoEmpresa =
                                    informacaoFinanceira.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.
                                            TipoEmpresa.ToString();
                            // This ties the column to the identifier returned by the entry save in
                            // this iteration.
                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin =
                                    informacaoFinanceira.NumeroIdentificadorInfoFinaDFin;
                            // The lookup key is document, period, entry identifier and column,
                            // each passed as a string.
                            ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaInfoFDFinBanco =
                                    colInfoFDados.VerificarExistenciaColuna(
                                            coluna.InformacaoFinanceiraDemonstracaoFinanceira.
                                                    FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento
                                                    .ToString(), coluna.PeriodoDemonstracaoFinanceira.
                                                    NumeroIdentificacaoPeriodo.ToString(),
                                            informacaoFinanceira.NumeroIdentificadorInfoFinaDFin.ToString(),
                                            coluna.NumeroIdentificacaoColuna.ToString());
                            // If a row exists it is updated, otherwise a new one is inserted.
                            if (colunaInfoFDFinBanco != null) {
                                // The stored row is passed along with the incoming column.
                                colInfoFDados.Atualizar(coluna, colunaInfoFDFinBanco);
                            } else {
                                // This is the insert path for a key not yet stored.
                                colInfoFDados.Salvar(coluna);
                            }
                        }
                    }

                    // Descriptions are inserted, not updated, with the language chosen once per
                    // entry.
                    using (
                            DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados descricaoInfoFinanDados = new
                                    DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database,
                                    ASSINATURA_DESCRICAO_DADOS)) {
                        // 1 is used only when the configured value is exactly "PT-BR", and 2
                        // otherwise.
                        int codigoIdioma = 2; //Default inglês
                        // The test is a case-sensitive string equality.
                        if (Idioma.IdiomaConfigurado == "PT-BR")
                            codigoIdioma = 1; //Português

                        //Salvar todas as descrições
                        foreach (
                                DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira descricaoInfoFinan in
                                        informacaoFinanceira.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira
                                ) {
                            // The field's document number is stamped on each description.
                            descricaoInfoFinan.InformacaoFinanceiraDemonstracaoFinanceira.
                                    FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                                    _numeroSequencialDocumento;
                            // The language is replaced by a new Idioma carrying only the code.
                            descricaoInfoFinan.Idioma = new Idioma(codigoIdioma, string.Empty, string.Empty);
                            // This links the description to the entry saved above.
                            descricaoInfoFinan.InformacaoFinanceiraDemonstracaoFinanceira.
                                    NumeroIdentificadorInfoFinaDFin = informacaoFinanceira.
                                            NumeroIdentificadorInfoFinaDFin;
                            // The description is inserted with no check for an existing row.
                            descricaoInfoFinanDados.Salvar(descricaoInfoFinan);
                        }
                    }
                }
                // The pending status is updated once, after the loop, for the field's document.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// <description>Salva informacoes das celulas de Valores de acordo com o Plano de Conta informado.</description>
        /// </summary>
        /// <param name="informacoes">Informacoes Financeiras com celulas da Planilha</param>
        public void SalvarValoresPlanoConta(List<InformacaoFinanceiraDemonstracaoFinanceira> informacoes)
        {
            // Unlike the two methods above, this one does not touch plan versions and does not
            // load the document.
            try
            {
                // Each entry brings its own document number. Entries for different documents can
                // be mixed, but only the last one's document gets the pending-status update at the
                // end.
                foreach (InformacaoFinanceiraDemonstracaoFinanceira informacoesFinanceiraConsobj in informacoes)
                {
                    // Definido a variavel do Numeor do Documento selecionadno o docuemnto apartir do object de Demonstracao Financeria.
                    _numeroSequencialDocumento = informacoesFinanceiraConsobj.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;

                    // The entry and column data-access objects are nested, so the column one is
                    // disposed first.
                    using (
                            InformacaoFinanceiraDemonstracaoFinanceiraDados informacaoFinanceiraDados =
                                    new InformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_INFO_FINAN_DEMONS_FINAN))
                    {
                        // Both objects are created for every entry, even when the entry already
                        // exists.
                        using (
                                ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados colInfoFDados =
                                        new ColunasInformacaoFinanceiraDemonstracaoFinanceiraDados(Database, ASSINATURA_COLUNAS_DADOS))
                        {
                            // The entry is saved only when no row matches this document and its
                            // current identifier. Otherwise the existing identifier is kept and no
                            // entry fields are written.
                            if (informacaoFinanceiraDados.Selecionar(_numeroSequencialDocumento, informacoesFinanceiraConsobj.NumeroIdentificadorInfoFinaDFin) == null)
                            {
                                // The number written here is the one just read from this same
                                // Documento.
                                informacoesFinanceiraConsobj.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                                // A new identifier replaces the old one, so the columns below
                                // point to the newly saved row.
                                informacoesFinanceiraConsobj.NumeroIdentificadorInfoFinaDFin = informacaoFinanceiraDados.Salvar(informacoesFinanceiraConsobj);
                            }
                            // Columns are upserted exactly as in the import path, with no period
                            // filter.
                            foreach (
                                    ColunasInformacaoFinanceiraDemonstracaoFinanceira coluna in informacoesFinanceiraConsobj.ColunasInformacaoFinanceiraDemonstracaoFinanceira)
                            {
                                // The document number set on each column is the one taken from
                                // this entry.
                                coluna.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento =
                                        _numeroSequencialDocumento;
                                // The type codes come from the entry's Documento as strings.
                                coluna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoDocumento =
                                        informacoesFinanceiraConsobj.FormularioDemonstracaoFinanceira.Documento.CodigoTipoDocumento.ToString();
                                // The company type comes from the entry's CompanhiaAberta.
                                coluna.InformacaoFinanceiraDemonstracaoFinanceira.PlanoConta.VersaoPlanoConta.CodigoTipoEmpresa =
                                        informacoesFinanceiraConsobj.FormularioDemonstracaoFinanceira.Documento.CompanhiaAberta.TipoEmpresa.ToString();
                                // This is either the identifier already stored or the one just
                                // returned by Salvar.
                                coluna.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin =
                                        informacoesFinanceiraConsobj.NumeroIdentificadorInfoFinaDFin;

                                // The existence key is document, period, entry identifier and
                                // column.
                                ColunasInformacaoFinanceiraDemonstracaoFinanceira colunaInfoFDFinBanco =
                                        colInfoFDados.VerificarExistenciaColuna(coluna.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento.ToString(),
                                                coluna.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo.ToString(),
                                                informacoesFinanceiraConsobj.NumeroIdentificadorInfoFinaDFin.ToString(),
                                                coluna.NumeroIdentificacaoColuna.ToString());

                                // An existing row is updated, and a missing one is inserted.
                                if (colunaInfoFDFinBanco != null)
                                {
                                    // The incoming column and the stored row are both passed to
                                    // Atualizar.
                                    colInfoFDados.Atualizar(coluna, colunaInfoFDFinBanco);
                                }
                                else
                                {
                                    // This is the insert path for a column key not yet stored.
                                    colInfoFDados.Salvar(coluna);
                                }
                            }
                        }
                    }

                    // Descriptions are opened after the column objects are disposed, with a new
                    // data-access object for each entry.
                    using (
                        DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados descricaoInfoFinanDados =
                                new DescricaoContaInformacaoFinanceiraDemonstracaoFinanceiraDados(base.Database, ASSINATURA_DESCRICAO_DADOS))
                    {
                        // The default is 2, changed to 1 only when the configured language is
                        // exactly "PT-BR".
                        int codigoIdioma = 2;
                        // The comparison is case-sensitive.
                        if (Idioma.IdiomaConfigurado == "PT-BR")
                            codigoIdioma = 1;

                        //Salvar todas as descrições
                        foreach (
                                DescricaoContaInformacaoFinanceiraDemonstracaoFinanceira descricaoInfoFinan in
                                        informacoesFinanceiraConsobj.DescricoesContaInformacaoFinanceiraDemonstracaoFinanceira)
                        {
                            // The description's language is replaced by a new Idioma carrying only
                            // the code.
                            descricaoInfoFinan.Idioma = new Idioma(codigoIdioma, string.Empty,string.Empty);
                            // The document number is taken from the entry, which matches
                            // _numeroSequencialDocumento for this iteration.
                            descricaoInfoFinan.InformacaoFinanceiraDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento 
                                    = informacoesFinanceiraConsobj.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            // This is the entry identifier kept or assigned above.
                            descricaoInfoFinan.InformacaoFinanceiraDemonstracaoFinanceira.NumeroIdentificadorInfoFinaDFin 
                                    = informacoesFinanceiraConsobj.NumeroIdentificadorInfoFinaDFin;
                            // Descriptions go through Atualizar here instead of Salvar. This
                            // happens even when the entry itself was just inserted.
                            descricaoInfoFinanDados.Atualizar(descricaoInfoFinan);                            
                        }
                    }
                }
                // The field holds the document of the last entry, or its earlier value if the list
                // was empty.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                // The bare throw keeps the original exception and stack trace.
                throw;
            }
        }

        #endregion

        /// <summary>
        ///     Validar os campos de acordo com a fórmula de cada conta.
        /// </summary>
        /// <param name="ifEspelho"></param>
        /// <param name="codigoTipoDemonstracaoFinanceira"></param>
        /// <param name="codigoTipoInformacaoFinanceira"></param>
        /// <param name="numeroIdentificacaoPeriodo"></param>
        /// <returns></returns>
        public DataTable ValidarContas(List<InformacoesFinanceirasEspelho> ifEspelho, int codigoTipoDemonstracaoFinanceira,
                int codigoTipoInformacaoFinanceira, int numeroIdentificacaoPeriodo) {
            //Criar estrutura dataTable para retorno
            dtMensagens = new DataTable();
            // The three columns are the row, column and message of each validation finding. The
            // helper methods add their rows to dtMensagens.
            dtMensagens.Columns.Add("LinhaConta");
            // A new table is assigned to the field on every call, so a table returned by an
            // earlier call is not cleared.
            dtMensagens.Columns.Add("ColunaConta");
            // Every column is added without a type argument, so it is a string column.
            dtMensagens.Columns.Add("Mensagem");

            // Primeiramente validar por nivel caso o indicador de validar por nivel esteja ativado
            if (ifEspelho != null && ifEspelho.Count > 0 && ifEspelho[0].IndicadorValidacaoNivel) {
                // The level flag is read only from the first element. If it is false, no entry is
                // checked by level, whatever the other entries hold.
                ValidarPorNivel(ifEspelho);
            }

            // Caso não tenha sido encontrado nenhuma mensagem de erro validar por formula
            if (!(dtMensagens.Rows.Count > 0)) {
                // This runs only when level validation added no rows, or was not run. For example,
                // two level errors return just those two rows and skip the formula checks. A null
                // or empty list also reaches this call.
                ValidarPorFormula(ifEspelho, codigoTipoDemonstracaoFinanceira, codigoTipoInformacaoFinanceira,
                        numeroIdentificacaoPeriodo);
            }

            // The returned table is the same object held in the field dtMensagens.
            return dtMensagens;
        }
    }
}
