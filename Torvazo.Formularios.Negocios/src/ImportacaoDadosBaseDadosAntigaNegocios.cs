/*
 * Copies every filing from an older database into one XML folder per filing, then reads those
 * folders into the current database. The export loop picks section exporters by each document's
 * type code, using older-schema overloads when the connection names the older file, and keeps each
 * filing's old link in a list on the instance. The import loop recreates each document from its
 * folder, writes its new id into the matching link entries, then picks section importers by the
 * tag in the folder name. Both loops must run on one instance, export first. Four checks report on
 * the old file's presence and size and on its filing count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using System.Data.Common;
using System.Transactions;
using System.IO;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Moves filings from an older database into the current one in two passes. The export pass
    /// writes one XML folder per filing. The import pass reads those folders back and rewrites the
    /// links between related filings with their new ids. The class also checks the old database's
    /// file, size and filing count.
    /// </summary>
    public class ImportacaoDadosBaseDadosAntigaNegocios : NegociosBase
    {
        #region Constantes

        private const string ASSINATURA = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
        private const string ASSINATURA_ENDERECO = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
        /// <summary>
        /// ASSINATURA_DOCUMENTO is the value passed, together with Database, to every
        /// DocumentoDados built in this class. That happens once in the export loop and once in
        /// each of the two checks that count filings.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_VERSAO = "5DE2ECA4-70DD-49dc-B1AA-EE1F0DC1526E";
        private const string NOME_ARQUIVO_XML = "ImportacaoDadosBaseDadosAntigaNegocios.xml";

        #endregion
        #region Propriedades

        private Int32 _numeroSequencialDocumento;
        private Documento _documento;

        /// <summary>
        /// Each entry pairs a filing's old sequence number with the old sequence number of the
        /// filing it links to. The export adds entries holding only those old ids, and the import
        /// later fills the matching new-id fields. Entries exist only for filings with a positive
        /// related id. A filing that is only the target of a link has no entry of its own; it is
        /// reached through other entries' related-id field.
        /// </summary>
        private List<DocumentosBdAntigoRelacionados> _listDocumentosRelacionados;

        #endregion
        #region Construtores

        /// <summary>
        /// The constructor sets no state, so _listDocumentosRelacionados is null until
        /// ExportarDocumentosDadosBaseDadosAntiga runs. An import on a fresh instance reaches the
        /// inner foreach with a null list and throws NullReferenceException at the first subfolder
        /// it visits.
        /// </summary>
        public ImportacaoDadosBaseDadosAntigaNegocios()
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Exports one filing's attachments into the folder caminhoTemporarios. It first asks
        /// GrupoQuadroCampoNegocios for the field-group titles of the filing's type, literal
        /// version, field-group version and configured language. It then lists the filing's
        /// attachments by its old sequence number and hands that list to
        /// AnexoDocumentoNegocios.ExportarXml. The export loop calls it for FRE, ITR, DFP and
        /// FRE_NOVO filings, after their section exporters, so attachment output lands in the same
        /// folder as the sections.
        /// </summary>
        public void Exportar_Anexos(string caminhoTemporarios, Documento doc)
        {
            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios();
            // The cast needs ListarResources to return a List<TituloGrupoQuadroCampo> at run time.
            // Any other IList type makes it throw InvalidCastException, and the catch in the
            // export loop passes that on, ending the whole export.
            List<TituloGrupoQuadroCampo> listQuadro = (List<TituloGrupoQuadroCampo>)grupoQuadroCampoNegocios.ListarResources(doc.CodigoTipoDocumento,
                doc.VersaoLiteral.NumeroVersaoLiteral, doc.NumeroVersaoGrupoQuadroCampo, Idioma.IdiomaConfigurado);


            AnexoDocumentoNegocios anexonegocios = new AnexoDocumentoNegocios();
            // Attachments are looked up by the filing's sequence number in the old database, the
            // same number that starts the folder name. No new id exists yet at this point.
            List<AnexoDocumento> listaAnexos = anexonegocios.Listar(doc.NumeroSequencialDocumento);

                        
            // caminhoTemporarios here is the folder path built by the export loop, such as
            // "C:\tmp\57_FRE", without a trailing separator. The import pass appends one before
            // handing the path to its readers.
            anexonegocios.ExportarXml(caminhoTemporarios, listaAnexos);

        }

        /// <summary>
        /// Import pass. Run ExportarDocumentosDadosBaseDadosAntiga on this same instance first:
        /// only the export fills _listDocumentosRelacionados, and the loop below walks that list
        /// for every folder.
        /// </summary>
        public void ImportarDocumentosDadosBaseDadosAntiga(string caminhoArquivo)
        {
            // The DirectoryInfo is only a handle. A missing caminhoArquivo is reported by
            // GetDirectories as DirectoryNotFoundException before any folder is read.
            DirectoryInfo diretorioRaiz = new DirectoryInfo(caminhoArquivo);
            // Only the immediate subfolders are visited, and files lying directly in
            // caminhoArquivo are ignored. GetDirectories gives no ordering guarantee. That does
            // not matter for links, because each folder fills only the slots that match its own
            // old id, whatever order the folders come in.
            foreach (DirectoryInfo diretorioDocumento in diretorioRaiz.GetDirectories())
            {
                // The 0 is never compared: the parse below either replaces it or throws before the
                // link loop runs.
                long numeroSequencialAntigo = 0;
                // The name is split on '_' only, so "57_FRE" gives ["57", "FRE"]. Only the first
                // piece is used as a number; the type is found later by searching the whole name
                // for a tag.
                string[] partesNome = diretorioDocumento.Name.Split('_');
                // Folder names come from the export as "<old sequence>_<TYPE>", so "57_ITR" gives
                // 57. A subfolder whose leading part is not numeric makes Convert.ToInt64 throw
                // and stops the whole import.
                numeroSequencialAntigo = Convert.ToInt64(partesNome[0]);
                // The trailing backslash makes the path end in a separator, for example
                // "C:\tmp\57_ITR\". Every importer called for this folder gets that same string.
                string caminhoTemporarios = diretorioDocumento.FullName + "\\";

                // This one instance imports the document record and is then asked for its type in
                // the FRE branch. RetornarTipoDocumento therefore has to be called on the same
                // instance that ran ImportarXml, not on a new one.
                DocumentoNegocios documentoNegocios = new DocumentoNegocios();
                // documentoId is declared inside the loop, so it starts as null for each folder.
                // An IPE folder never carries the previous folder's id into the link loop.
                object documentoId = null;
                // IPE folders skip the main document import, so documentoId stays null for them.
                // Convert.ToInt64(null) gives 0, so any link to an IPE filing gets 0 as its new
                // id.
                if (diretorioDocumento.Name.IndexOf("IPE") < 0)
                {
                    // ImportarXml returns the new id boxed as an object. Both the link loop and
                    // the type dispatch read documentoId, so this call has to come first. The
                    // method has no catch, so an exception here ends the import and later folders
                    // are not read.
                    documentoId = documentoNegocios.ImportarXml(caminhoTemporarios);
                }

                // A filing can be both a source and a target of links. Each list entry is
                // therefore checked against both its old ids, and the matching new-id slot is
                // filled as each folder is imported.
                foreach (DocumentosBdAntigoRelacionados docRelacionados in _listDocumentosRelacionados)
                {
                    // Example: take the entry {old 57, related old 40}. Folder "57_FCA", imported
                    // as new id 912, sets NumeroSequencialDocumentoNovo to 912. Folder "40_FRE",
                    // imported as 913, sets NumeroSequencialDocumentoRelacionadoNovo to 913. Both
                    // ifs are tested, so an entry that links a filing to itself gets both slots
                    // from one folder.
                    if (docRelacionados.NumeroSequencialDocumentoAntigo == numeroSequencialAntigo)
                    {
                        // Convert.ToInt64 reads the boxed id whatever integral type ImportarXml
                        // boxed it as. The resulting long is what the entry keeps.
                        docRelacionados.NumeroSequencialDocumentoNovo = Convert.ToInt64(documentoId);
                    }
                    if (docRelacionados.NumeroSequencialDocumentoRelacionadoAntigo == numeroSequencialAntigo)
                    {
                        // If two folders start with the same number, both write into these slots,
                        // and the one visited later wins.
                        docRelacionados.NumeroSequencialDocumentoRelacionadoNovo = Convert.ToInt64(documentoId);
                    }
                }

                // Names start with the numeric sequence, so the type tag never sits at position 0.
                // A positive IndexOf means the tag appears after the number.
                if (diretorioDocumento.Name.IndexOf("FCA") > 0)
                {
                    // Registration-form folders go to ImportarFormularioCadastral, which takes no
                    // related-document argument. The other branches below pass null for it.
                    ImportarFormularioCadastral(documentoId, caminhoTemporarios);
                }
                else if (diretorioDocumento.Name.IndexOf("FRE") > 0)
                {
                    // Both FRE and FRE_NOVO filings are exported with the "_FRE" suffix. The name
                    // alone cannot tell them apart, so the type comes from the document just
                    // imported by ImportarXml.
                    if (documentoNegocios.RetornarTipoDocumento() == (int)TipoDocumento.FRE_NOVO)
                    {
                        // The type check runs after ImportarXml and the link loop. By this point
                        // the document record exists and its new id is already in the link list,
                        // whichever reference-form importer is chosen.
                        ImportarNovoFormularioReferencia(documentoId, caminhoTemporarios, null);
                    }
                    else
                    {
                        // Any type code other than FRE_NOVO, including FRE itself, falls through
                        // to the older reference-form importer.
                        ImportarFormularioReferencia(documentoId, caminhoTemporarios, null);
                    }
                }
                else if (diretorioDocumento.Name.IndexOf("ITR") > 0)
                {
                    // ITR and DFP folders reach importers that read the same sections. The tag
                    // alone decides which of the two runs.
                    ImportarFormularioITR(documentoId, caminhoTemporarios, null);
                }
                else if (diretorioDocumento.Name.IndexOf("DFP") > 0)
                {
                    // The tags are tested in the order FCA, FRE, ITR, DFP, IPE, so a name holding
                    // two tags goes to the first in this chain. A folder with none of the five
                    // tags still has its document record imported and its links filled, but no
                    // section importer runs.
                    ImportarFormularioDFP(documentoId, caminhoTemporarios, null);
                }
                else if (diretorioDocumento.Name.IndexOf("IPE") > 0)
                {
                    // The literal 0 is passed boxed as an int. ImportarFormularioIPE unboxes it
                    // with (int), which needs a boxed Int32 and not a long.
                    ImportarFormularioIPE(0, caminhoTemporarios, null);
                }
            }
        }

        /// <summary>
        /// Imports the registration-form sections from the folder into the document with the new id
        /// documentoId.
        /// </summary>
        internal void ImportarFormularioCadastral(object documentoId, string caminhoTemporarios)
        {
            // The initial true never reaches the if below. As an out argument, preenchido must be
            // assigned by ImportarXmlFormularioCadastral before that method returns normally.
            bool preenchido = true;
            // Convert.ToInt32 throws OverflowException for ids above Int32.MaxValue.
            FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(Convert.ToInt32(documentoId));
            // preenchido is an out value set by the registration-form import. It decides below
            // whether the securities-market section is read.
            formularioCadastralNegocios.ImportarXmlFormularioCadastral(caminhoTemporarios, out preenchido, documentoId);
            // Each section object is built fresh and gets the same folder path and boxed new id.
            // They run only after the registration-form record has been imported above.
            DiretorRelacaoInvestidorPessoaEquiparadaNegocios diretorRelacaoInvestidorPessoaEquiparadaNegocios =
                new DiretorRelacaoInvestidorPessoaEquiparadaNegocios();
            diretorRelacaoInvestidorPessoaEquiparadaNegocios.ImportarXml(caminhoTemporarios, documentoId);

            PrestadorServicoEscrituracaoAcaoNegocios prestadorServicoEscrituracaoAcaoNegocios = new PrestadorServicoEscrituracaoAcaoNegocios();
            prestadorServicoEscrituracaoAcaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

            // The head-office address is read for every registration folder. It matches the one
            // section the export writes for both database versions.
            EnderecoSedeNegocios enderecoSedeNegocios = new EnderecoSedeNegocios();
            enderecoSedeNegocios.ImportarXml(caminhoTemporarios, documentoId);

            // This constructor gets the id through Convert.ToInt64, so it accepts any id that fits
            // a long. The form and auditor objects instead go through Int32 conversions.
            DepartamentoAcionistaNegocios departamentoAcionistaNegocios = new DepartamentoAcionistaNegocios(Convert.ToInt64(documentoId));
            departamentoAcionistaNegocios.ImportarXml(caminhoTemporarios, documentoId);

            // The securities-market section is imported only when the form import reported
            // preenchido as true.
            if (preenchido)
            {
                ValorMobiliarioMercadoNegociacaoNegocios valorMobiliarioMercadoNegociacaoNegocios =
                    new ValorMobiliarioMercadoNegociacaoNegocios((long)Convert.ToInt32(documentoId));
                valorMobiliarioMercadoNegociacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);
            }
            // The auditor section is imported last and, unlike the securities section, does not
            // depend on preenchido. It uses the same Int32-then-long conversion as the line above.
            AuditorFormularioCadastralNegocios auditorFormularioCadastralNegocios = new AuditorFormularioCadastralNegocios((long)Convert.ToInt32(documentoId));
            auditorFormularioCadastralNegocios.ImportarXml(caminhoTemporarios, documentoId);

        }

        /// <summary>
        /// Imports every reference-form section from the folder for the document documentoId. The
        /// documentoRelacionado parameter is never read.
        /// </summary>
        internal void ImportarFormularioReferencia(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            // The catch only rethrows with throw;, which keeps the original stack trace. A failing
            // section skips the remaining sections and ends the folder loop in the caller. Nothing
            // in this method undoes sections already imported for this filing.
            try
            {

                // The reference-form record is imported first. Every section after it gets the
                // same folder path and the same boxed new id.
                FormularioReferenciaNegocios formularioReferenciaNegocios = new FormularioReferenciaNegocios();
                formularioReferenciaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The fiscal-year dates are read before the last-accounting-information date, the
                // same order in which the export writes them.
                DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
                datasExerciciosSociaisNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios();
                dataUltimaInformacaoContabilNegocios.ImportarXml(caminhoTemporarios, documentoId);

                EnderecoResponsavelConteudoFormularioNegocios enderecoResponsavelConteudoFormularioNegocios = new EnderecoResponsavelConteudoFormularioNegocios();
                enderecoResponsavelConteudoFormularioNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The "Novo" responsible-person class serves FRE as well as FRE_NOVO, on both the
                // export side and the import side.
                ResponsavelConteudoFormularioNegociosNovo responsavelConteudoFormularioNegocios = new ResponsavelConteudoFormularioNegociosNovo();
                responsavelConteudoFormularioNegocios.ImportarXml(caminhoTemporarios, documentoId);


                // Unlike the other sections here, the auditor object also gets the id in its
                // constructor, converted with Convert.ToInt64, besides receiving it as the import
                // argument.
                AuditorFormularioReferenciaNegocios auditorFormularioReferenciaNegocios = new AuditorFormularioReferenciaNegocios(Convert.ToInt64(documentoId));
                auditorFormularioReferenciaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // FRE debts are read through DividasNegocios. The newer importer reads
                // ObrigacaoNegocios in its place, matching what each export branch writes.
                DividasNegocios dividasNegocios = new DividasNegocios();
                dividasNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // This call passes no type code. The newer importer passes FRE_NOVO to the same
                // method.
                InformacoesFinanceirasNegocios informacoesFinanceirasNegocios = new InformacoesFinanceirasNegocios();
                informacoesFinanceirasNegocios.ImportarXml(caminhoTemporarios, documentoId);

                InfoFinSelNegocio infoFinSelNegocio = new InfoFinSelNegocio();
                infoFinSelNegocio.ImportarXml(caminhoTemporarios, documentoId);

                NivelEndividamentoEmissorNegocios nivelEndividamentoEmissorNegocios = new NivelEndividamentoEmissorNegocios();
                nivelEndividamentoEmissorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The three legal-procedure sections are read one after another, as the export
                // writes them for both database versions.
                ProcedimentoJudicialAdministrativoRespectivoNegocios procedimentoJudicialAdministrativoRespectivoNegocios = new ProcedimentoJudicialAdministrativoRespectivoNegocios();
                procedimentoJudicialAdministrativoRespectivoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ProcessoJudicialNegocios processoJudicialNegocios = new ProcessoJudicialNegocios();
                processoJudicialNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ProcessoJudicialParteContrariaAdministradorNegocios processoJudicialParteContrariaAdministradorNegocios = new ProcessoJudicialParteContrariaAdministradorNegocios();
                processoJudicialParteContrariaAdministradorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                OperacaoReestruturacaoNegocios operacaoReestruturacaoNegocios = new OperacaoReestruturacaoNegocios();
                operacaoReestruturacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // Non-current assets are followed by patents and trademarks, the section the FRE
                // export writes in that slot.
                BensAtivosNaoCirculanteNegocios bensAtivosNaoCirculanteNegocios = new BensAtivosNaoCirculanteNegocios();
                bensAtivosNaoCirculanteNegocios.ImportarXml(caminhoTemporarios, documentoId);

                PatentesMarcasFranquiasNegocios patentesMarcasFranquiasNegocios = new PatentesMarcasFranquiasNegocios();
                patentesMarcasFranquiasNegocios.ImportarXml(caminhoTemporarios, documentoId);

                SociedadesEmissorTenhaParticipacaoNegocios sociedadesEmissorTenhaParticipacaoNegocios = new SociedadesEmissorTenhaParticipacaoNegocios();
                sociedadesEmissorTenhaParticipacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The older administrator class is used here. FRE_NOVO folders go through
                // AdministradorMembroConselhoFiscalNovoNegocios instead, as on export.
                AdministradorMembroConselhoFiscalNegocios administradorMembroConselhoFiscalNegocios = new AdministradorMembroConselhoFiscalNegocios();
                administradorMembroConselhoFiscalNegocios.ImportarXml(caminhoTemporarios, documentoId);

                JornaisPublicacoesNegocios jornaisPublicacoesNegocios = new JornaisPublicacoesNegocios();
                jornaisPublicacoesNegocios.ImportarXml(caminhoTemporarios, documentoId);

                RelacaoConjugalNegocios relacaoConjugalNegocios = new RelacaoConjugalNegocios();
                relacaoConjugalNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // This reads the committee section that both FRE export branches write through
                // ExportarXmlAntigo.
                MembroComiteNegocios membroComiteNegocios = new MembroComiteNegocios();
                membroComiteNegocios.ImportarXml(caminhoTemporarios, documentoId);

                HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios historicoRelacaoSubordinacaoAdministradorEmissorNegocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios();
                historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                RemuneracaoOrgaosNegocios remuneracaoOrgaosNegocios = new RemuneracaoOrgaosNegocios();
                remuneracaoOrgaosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                RemuneracaoReconhecidaAdministradoresNegocios remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNegocios();
                // The FRE type code is passed explicitly. ImportarNovoFormularioReferencia passes
                // FRE_NOVO to the same kind of call.
                remuneracaoReconhecidaAdministradoresNegocios.ImportarXml(caminhoTemporarios, documentoId, (int)TipoDocumento.FRE);

                ControleAcionarioNegocios controleAcionarioNegocios = new ControleAcionarioNegocios();
                controleAcionarioNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The capital-distribution class is shared by FRE and FRE_NOVO on both export and
                // import.
                DistribuicaoCapitalSocialNegocios distribuicaoCapitalSocialNegocios = new DistribuicaoCapitalSocialNegocios();
                distribuicaoCapitalSocialNegocios.ImportarXml(caminhoTemporarios, documentoId);

                TransacaoComParteRelacionadaNegocios transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNegocios();
                transacaoComParteRelacionadaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                CapitalSocialNegocios capitalSocialNegocios = new CapitalSocialNegocios();
                capitalSocialNegocios.ImportarXml(caminhoTemporarios, documentoId);

                AumentoCapitalEmissorNegocios aumentoCapitalEmissorNegocios = new AumentoCapitalEmissorNegocios();
                aumentoCapitalEmissorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DesdobramentoGrupamentoBonificacaoNegocios desdobramentoGrupamentoBonificacaoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios();
                desdobramentoGrupamentoBonificacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ReducaoCapitalEmissorNegocios reducaoCapitalEmissorNegocios = new ReducaoCapitalEmissorNegocios();
                reducaoCapitalEmissorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The older share-class rights class is used here. FRE_NOVO folders read
                // DireitoClasseEspecieAcaoNovoNegocios.
                DireitoClasseEspecieAcaoNegocios direitoClasseEspecieAcaoNegocios = new DireitoClasseEspecieAcaoNegocios();
                direitoClasseEspecieAcaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                CotacaoValoresMobiliariosNegocios cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNegocios();
                cotacaoValoresMobiliariosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                OutrosValoresMobiliariosEmitidosNegocios outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios();
                outrosValoresMobiliariosEmitidosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                PlanoRecompraAcoesNegocios planoRecompraAcoesNegocios = new PlanoRecompraAcoesNegocios();
                planoRecompraAcoesNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ValorMobiliarioMantidoTesourariaNegocios valorMobiliarioMantidoTesourariaNegocios = new ValorMobiliarioMantidoTesourariaNegocios();
                valorMobiliarioMantidoTesourariaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                MovimentacaoValoresMobiliariosMantidosTesourariaNegocios movimentacaoValoresMobiliariosMantidosTesourariaNegocios = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios();
                movimentacaoValoresMobiliariosMantidosTesourariaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The export writes this section with ExportarXmlNovoFRE for both reference forms.
                // Both importers read it with plain ImportarXml.
                NegociacaoValoresImobiliariosNegocios negociacaoValoresImobiliariosNegocios = new NegociacaoValoresImobiliariosNegocios();
                negociacaoValoresImobiliariosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // Attachments come after every section, matching the export, where Exportar_Anexos
                // runs after all FRE sections.
                AnexoDocumentoNegocios anexoDocumentoNegocios = new AnexoDocumentoNegocios();
                anexoDocumentoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The justification section is the last one read. The export writes it inside each
                // database-version branch.
                JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNegocios = new JustificativaFaltaInformacaoNegocios();
                justificativaFaltaInformacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// Imports the quarterly-form sections. The section calls match ImportarFormularioDFP one
        /// for one.
        /// </summary>
        internal void ImportarFormularioITR(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            // As in the reference-form importer, the catch only rethrows, so a failing section
            // ends this folder and the whole import.
            try
            {

                // The form record is read before the period, the reverse of the export, which
                // writes the period first. Each reader gets the same folder, so only the call
                // order differs.
                FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios();
                formularioDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);

                PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios();
                periodoDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios composicaoCapitalSocialDemonstracaoFinanceiraNegocios = new ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios();
                composicaoCapitalSocialDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);

                PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios();
                pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);
                // The summary is read before InfoFinaDFinNegocios here, while the export writes
                // InfoFinaDFinNegocios first.
                ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios();
                resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);

                InfoFinaDFinNegocios infoFinaDFinNegocios = new InfoFinaDFinNegocios();
                infoFinaDFinNegocios.ImportarXml(caminhoTemporarios, documentoId);
                AnexoDocumentoNegocios anexoDocumentoNegocios = new AnexoDocumentoNegocios();
                anexoDocumentoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                AnexoTextoNegocios anexoTextoNegocios = new AnexoTextoNegocios();
                anexoTextoNegocios.ImportarXml(caminhoTemporarios, documentoId);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Imports the annual-form sections. The section calls match ImportarFormularioITR one for
        /// one.
        /// </summary>
        internal void ImportarFormularioDFP(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            // No call in this method takes a DFP-specific type code. Each gets only the folder and
            // id, so a DFP folder is imported through exactly the same readers as an ITR folder.
            try
            {
                FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios();
                formularioDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);

                PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios();
                periodoDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios composicaoCapitalSocialDemonstracaoFinanceiraNegocios = new ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios();
                composicaoCapitalSocialDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);

                PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios();
                pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);
                ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios();
                resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios.ImportarXml(caminhoTemporarios, documentoId);

                InfoFinaDFinNegocios infoFinaDFinNegocios = new InfoFinaDFinNegocios();
                infoFinaDFinNegocios.ImportarXml(caminhoTemporarios, documentoId);
                AnexoDocumentoNegocios anexoDocumentoNegocios = new AnexoDocumentoNegocios();
                anexoDocumentoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                AnexoTextoNegocios anexoTextoNegocios = new AnexoTextoNegocios();
                anexoTextoNegocios.ImportarXml(caminhoTemporarios, documentoId);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Imports an event filing. documentoId must be a boxed int because of the (int) unbox
        /// below; a boxed long throws InvalidCastException.
        /// </summary>
        private void ImportarFormularioIPE(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            try
            {
                // The (int) unbox of the boxed 0 from the folder loop gives 0. The second argument
                // is the IPE type code, the same constructor shape the export uses for "_IPE"
                // folders.
                DocumentoNegocios documentoNegocios = new DocumentoNegocios((int)documentoId, (int)TipoDocumento.IPE);
                // ImportarXmlIpe receives the same boxed 0 as its id argument, because no document
                // record was imported for IPE folders before this call.
                documentoNegocios.ImportarXmlIpe(caminhoTemporarios, documentoId);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns true only when the file named by the connection's Database value exists. Any
        /// exception while reading it yields false.
        /// </summary>
        public bool VerificarExistenciaBaseDadosAntiga()
        {

            // The connection's Database value is used as a file path. This check is meaningful
            // only when that value holds the path of the database file.
            try
            {
                // File.Exists returns false, without throwing, for a null, empty or malformed
                // path. The catch covers failures while reading Database or its Connection.
                if (File.Exists(Database.Connection.Database))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when the old database holds at least one filing. If the query throws, this
        /// also returns true, so a failed check is treated as "documents present".
        /// </summary>
        public bool VerificarExistenciaDocumentos()
        {
            try
            {
                // The using block disposes the data object on every exit, including the early
                // returns inside it.
                using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // This calls the parameterless ListarTodosDocumentos. The export passes
                    // flagBaseAntiga to the same method, so this count and the export's list come
                    // from different overloads.
                    if (dados.ListarTodosDocumentos().Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Export pass. Writes every filing in the old database to folders under caminhoArquivo and
        /// records the old links between filings for the import pass. The versao parameter is never
        /// read.
        /// </summary>
        public void ExportarDocumentosDadosBaseDadosAntiga(string caminhoArquivo, int versao)
        {
            try
            {
                // The list is replaced on every export, so links from an earlier run on this
                // instance are dropped.
                _listDocumentosRelacionados = new List<DocumentosBdAntigoRelacionados>();
                // One DocumentoDados serves the whole loop. It is disposed when the loop ends or
                // when an exception leaves the block.
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // false selects the constructors without a flag and the plain ExportarXml
                    // calls for every section.
                    bool flagBaseAntiga = false;
                    // A connection string naming that database file selects the older-schema
                    // overloads (the flagBaseAntiga constructors and the V7 exporters) throughout
                    // the loop.
                    if (Database.ConnectionString.Contains("FormulariosV7.sdf"))
                    {
                        // The test is a substring match on the whole connection string.
                        // String.Contains is ordinal and case-sensitive, so only that exact
                        // spelling of the file name sets the flag.
                        flagBaseAntiga = true;
                    }

                    // The flag also goes to ListarTodosDocumentos, so the filing list is read with
                    // the same flag that picks the section overloads.
                    foreach (Documento doc in documentoDados.ListarTodosDocumentos(flagBaseAntiga))
                    {
                        // Only positive related ids are recorded. Null or zero means the filing
                        // has no link.
                        if (doc.DocumentoRelacionado.HasValue && doc.DocumentoRelacionado.Value > 0)
                        {
                            // One entry is added per linked filing. Two filings that link to the
                            // same target give two entries with the same related old id, and the
                            // import fills both.
                            DocumentosBdAntigoRelacionados docRelacionados = new DocumentosBdAntigoRelacionados();
                            docRelacionados.NumeroSequencialDocumentoAntigo = doc.NumeroSequencialDocumento;
                            docRelacionados.NumeroSequencialDocumentoRelacionadoAntigo = doc.DocumentoRelacionado.Value;

                            _listDocumentosRelacionados.Add(docRelacionados);
                        }
                    
                        // The folder path is "<caminhoArquivo>\<sequence>" plus a type suffix
                        // added below, for example "C:\tmp\57_FRE". The import pass parses this
                        // exact format back, so both sides must change together.
                        string caminhoArquivoPrincipal = caminhoArquivo + "\\" + doc.NumeroSequencialDocumento.ToString();
                        // FCA
                        if (doc.CodigoTipoDocumento == (int)TipoDocumento.FCA)
                        {
                            // The tag is appended before any exporter runs, so every exporter for
                            // this filing gets the same suffixed path.
                            caminhoArquivoPrincipal += "_FCA";
                            // Only FCA filings set the Documento property before exporting.
                            Documento = doc;

                            // The older branch runs six exporters and writes no securities-market
                            // section. The newer branch runs seven, adding that section.
                            if (flagBaseAntiga)
                            {
                                // Every branch begins with the DocumentoNegocios exporter. On
                                // import, DocumentoNegocios.ImportarXml is the call that yields
                                // the new id for this folder.
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                formularioCadastralNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AuditorFormularioCadastralNegocios auditorFormularioCadastralNegocios = new AuditorFormularioCadastralNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                auditorFormularioCadastralNegocios.ExportarXml(caminhoArquivoPrincipal);

                                DiretorRelacaoInvestidorPessoaEquiparadaNegocios diretorRelacaoInvestidorPessoaEquiparadaNegocios = new DiretorRelacaoInvestidorPessoaEquiparadaNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                diretorRelacaoInvestidorPessoaEquiparadaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PrestadorServicoEscrituracaoAcaoNegocios prestadorServicoEscrituracaoAcaoNegocios = new PrestadorServicoEscrituracaoAcaoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                prestadorServicoEscrituracaoAcaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                DepartamentoAcionistaNegocios departamentoAcionistaNegocios = new DepartamentoAcionistaNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                departamentoAcionistaNegocios.ExportarXml(caminhoArquivoPrincipal);
                            }
                            else
                            {
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(doc.NumeroSequencialDocumento);
                                formularioCadastralNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AuditorFormularioCadastralNegocios auditorFormularioCadastralNegocios = new AuditorFormularioCadastralNegocios(doc.NumeroSequencialDocumento);
                                auditorFormularioCadastralNegocios.ExportarXml(caminhoArquivoPrincipal);

                                DiretorRelacaoInvestidorPessoaEquiparadaNegocios diretorRelacaoInvestidorPessoaEquiparadaNegocios = new DiretorRelacaoInvestidorPessoaEquiparadaNegocios(doc.NumeroSequencialDocumento);
                                diretorRelacaoInvestidorPessoaEquiparadaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PrestadorServicoEscrituracaoAcaoNegocios prestadorServicoEscrituracaoAcaoNegocios = new PrestadorServicoEscrituracaoAcaoNegocios(doc.NumeroSequencialDocumento);
                                prestadorServicoEscrituracaoAcaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                DepartamentoAcionistaNegocios departamentoAcionistaNegocios = new DepartamentoAcionistaNegocios(doc.NumeroSequencialDocumento);
                                departamentoAcionistaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                // This is the section the import reads only when the
                                // registration-form import reports preenchido as true.
                                ValorMobiliarioMercadoNegociacaoNegocios valorMobiliarioMercadoNegociacaoNegocios = new ValorMobiliarioMercadoNegociacaoNegocios(doc.NumeroSequencialDocumento);
                                valorMobiliarioMercadoNegociacaoNegocios.ExportarXml(caminhoArquivoPrincipal);
                            }
                            // The head-office address is exported for both database versions, with
                            // the constructor that takes no flag.
                            EnderecoSedeNegocios enderecoSedeNegocios = new EnderecoSedeNegocios(doc.NumeroSequencialDocumento);
                            enderecoSedeNegocios.ExportarXml(caminhoArquivoPrincipal);
                        }
                        // FRE
                        else if (doc.CodigoTipoDocumento == (int)TipoDocumento.FRE)
                        {
                            // FRE filings get the "_FRE" tag. On import, the record's type code,
                            // not this tag, sends them to the older reference-form importer.
                            caminhoArquivoPrincipal += "_FRE";
                            // In the older branch some exporters take the whole Documento and
                            // others only its sequence number, each with flagBaseAntiga. The
                            // administrator and committee sections use the ExportarXmlV7 and
                            // ExportarXmlAntigo overloads, which also take the flag.
                            if (flagBaseAntiga)
                            {
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);
                                
                                FormularioReferenciaNegocios formularioReferenciaNegocios = new FormularioReferenciaNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                formularioReferenciaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                // The administrator object takes the Documento without the flag in
                                // both branches. Only the exporter call differs: ExportarXmlV7
                                // with the flag here, plain ExportarXml in the newer branch.
                                AdministradorMembroConselhoFiscalNegocios administradorMembroConselhoFiscalNegocios = new AdministradorMembroConselhoFiscalNegocios(doc);
                                administradorMembroConselhoFiscalNegocios.ExportarXmlV7(caminhoArquivoPrincipal, flagBaseAntiga);

                                RemuneracaoOrgaosNegocios remuneracaoOrgaosNegocios = new RemuneracaoOrgaosNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                remuneracaoOrgaosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                RemuneracaoReconhecidaAdministradoresNegocios remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                remuneracaoReconhecidaAdministradoresNegocios.ExportarXml(caminhoArquivoPrincipal);

                                SociedadesEmissorTenhaParticipacaoNegocios sociedadesEmissorTenhaParticipacaoNegocios = new SociedadesEmissorTenhaParticipacaoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                sociedadesEmissorTenhaParticipacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AuditorFormularioReferenciaNegocios auditorFormularioReferenciaNegocios = new AuditorFormularioReferenciaNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                auditorFormularioReferenciaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AumentoCapitalEmissorNegocios aumentoCapitalEmissorNegocios = new AumentoCapitalEmissorNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                aumentoCapitalEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ReducaoCapitalEmissorNegocios reducaoCapitalEmissorNegocios = new ReducaoCapitalEmissorNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                reducaoCapitalEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                DesdobramentoGrupamentoBonificacaoNegocios desdobramentoGrupamentoBonificacaoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                desdobramentoGrupamentoBonificacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                OperacaoReestruturacaoNegocios operacaoReestruturacaoNegocios = new OperacaoReestruturacaoNegocios(doc, flagBaseAntiga);
                                operacaoReestruturacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                // Convert.ToInt32 on the sequence number throws OverflowException
                                // above Int32.MaxValue. The same conversion is applied for
                                // related-party transactions below.
                                ResponsavelConteudoFormularioNegociosNovo responsavelConteudoFormularioNegocios = new ResponsavelConteudoFormularioNegociosNovo(Convert.ToInt32(doc.NumeroSequencialDocumento), flagBaseAntiga);
                                responsavelConteudoFormularioNegocios.ExportarXml(caminhoArquivoPrincipal);


                                DividasNegocios dividasNegocios = new DividasNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                dividasNegocios.ExportarXml(caminhoArquivoPrincipal);

                                InfoFinSelNegocio infoFinSelNegocio = new InfoFinSelNegocio(doc, flagBaseAntiga);
                                infoFinSelNegocio.ExportarXml(caminhoArquivoPrincipal);

                                NivelEndividamentoEmissorNegocios nivelEndividamentoEmissorNegocios = new NivelEndividamentoEmissorNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                nivelEndividamentoEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                TransacaoComParteRelacionadaNegocios transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNegocios(Convert.ToInt32(doc.NumeroSequencialDocumento), flagBaseAntiga);
                                transacaoComParteRelacionadaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                CotacaoValoresMobiliariosNegocios cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNegocios(doc, flagBaseAntiga);
                                cotacaoValoresMobiliariosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                OutrosValoresMobiliariosEmitidosNegocios outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios(doc, flagBaseAntiga);
                                outrosValoresMobiliariosEmitidosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                MovimentacaoValoresMobiliariosMantidosTesourariaNegocios movimentacaoValoresMobiliariosMantidosTesourariaNegocios = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                movimentacaoValoresMobiliariosMantidosTesourariaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PlanoRecompraAcoesNegocios planoRecompraAcoesNegocios = new PlanoRecompraAcoesNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                planoRecompraAcoesNegocios.ExportarXml(caminhoArquivoPrincipal);

                                JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNegocios = new JustificativaFaltaInformacaoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                justificativaFaltaInformacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                // The true argument is passed in both branches. The older branch
                                // adds the flag to both the constructor and ExportarXmlAntigo.
                                MembroComiteNegocios membroComiteNegocios = new MembroComiteNegocios(doc, true, flagBaseAntiga);
                                membroComiteNegocios.ExportarXmlAntigo(caminhoArquivoPrincipal, flagBaseAntiga);


                                ValorMobiliarioMantidoTesourariaNegocios valorMobiliarioMantidoTesourariaNegocios = new ValorMobiliarioMantidoTesourariaNegocios(doc, flagBaseAntiga);
                                valorMobiliarioMantidoTesourariaNegocios.ExportarXml(caminhoArquivoPrincipal);
                            }
                            else
                            {
                                // The newer branch exports the same sections in the same order as
                                // the older one, built without the flag. The committee section
                                // still goes through ExportarXmlAntigo.
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);
                                
                                FormularioReferenciaNegocios formularioReferenciaNegocios = new FormularioReferenciaNegocios(doc.NumeroSequencialDocumento);
                                formularioReferenciaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AdministradorMembroConselhoFiscalNegocios administradorMembroConselhoFiscalNegocios = new AdministradorMembroConselhoFiscalNegocios(doc);
                                administradorMembroConselhoFiscalNegocios.ExportarXml(caminhoArquivoPrincipal);

                                RemuneracaoOrgaosNegocios remuneracaoOrgaosNegocios = new RemuneracaoOrgaosNegocios(doc.NumeroSequencialDocumento);
                                remuneracaoOrgaosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                RemuneracaoReconhecidaAdministradoresNegocios remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNegocios(doc.NumeroSequencialDocumento);
                                remuneracaoReconhecidaAdministradoresNegocios.ExportarXml(caminhoArquivoPrincipal);

                                SociedadesEmissorTenhaParticipacaoNegocios sociedadesEmissorTenhaParticipacaoNegocios = new SociedadesEmissorTenhaParticipacaoNegocios(doc.NumeroSequencialDocumento);
                                sociedadesEmissorTenhaParticipacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AuditorFormularioReferenciaNegocios auditorFormularioReferenciaNegocios = new AuditorFormularioReferenciaNegocios(doc.NumeroSequencialDocumento);
                                auditorFormularioReferenciaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AumentoCapitalEmissorNegocios aumentoCapitalEmissorNegocios = new AumentoCapitalEmissorNegocios(doc.NumeroSequencialDocumento);
                                aumentoCapitalEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ReducaoCapitalEmissorNegocios reducaoCapitalEmissorNegocios = new ReducaoCapitalEmissorNegocios(doc.NumeroSequencialDocumento);
                                reducaoCapitalEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                DesdobramentoGrupamentoBonificacaoNegocios desdobramentoGrupamentoBonificacaoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios(doc.NumeroSequencialDocumento);
                                desdobramentoGrupamentoBonificacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                OperacaoReestruturacaoNegocios operacaoReestruturacaoNegocios = new OperacaoReestruturacaoNegocios(doc);
                                operacaoReestruturacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ResponsavelConteudoFormularioNegociosNovo responsavelConteudoFormularioNegocios = new ResponsavelConteudoFormularioNegociosNovo(Convert.ToInt32(doc.NumeroSequencialDocumento));
                                responsavelConteudoFormularioNegocios.ExportarXml(caminhoArquivoPrincipal);


                                DividasNegocios dividasNegocios = new DividasNegocios(doc.NumeroSequencialDocumento);
                                dividasNegocios.ExportarXml(caminhoArquivoPrincipal);

                                InfoFinSelNegocio infoFinSelNegocio = new InfoFinSelNegocio(doc);
                                infoFinSelNegocio.ExportarXml(caminhoArquivoPrincipal);

                                NivelEndividamentoEmissorNegocios nivelEndividamentoEmissorNegocios = new NivelEndividamentoEmissorNegocios(doc.NumeroSequencialDocumento);
                                nivelEndividamentoEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                TransacaoComParteRelacionadaNegocios transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNegocios(Convert.ToInt32(doc.NumeroSequencialDocumento));
                                transacaoComParteRelacionadaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                CotacaoValoresMobiliariosNegocios cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNegocios(doc);
                                cotacaoValoresMobiliariosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                OutrosValoresMobiliariosEmitidosNegocios outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios(doc);
                                outrosValoresMobiliariosEmitidosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                MovimentacaoValoresMobiliariosMantidosTesourariaNegocios movimentacaoValoresMobiliariosMantidosTesourariaNegocios = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(doc.NumeroSequencialDocumento);
                                movimentacaoValoresMobiliariosMantidosTesourariaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PlanoRecompraAcoesNegocios planoRecompraAcoesNegocios = new PlanoRecompraAcoesNegocios(doc.NumeroSequencialDocumento);
                                planoRecompraAcoesNegocios.ExportarXml(caminhoArquivoPrincipal);

                                JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNegocios = new JustificativaFaltaInformacaoNegocios(doc.NumeroSequencialDocumento);
                                justificativaFaltaInformacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                MembroComiteNegocios membroComiteNegocios = new MembroComiteNegocios(doc, true);
                                membroComiteNegocios.ExportarXmlAntigo(caminhoArquivoPrincipal);


                                ValorMobiliarioMantidoTesourariaNegocios valorMobiliarioMantidoTesourariaNegocios = new ValorMobiliarioMantidoTesourariaNegocios(doc);
                                valorMobiliarioMantidoTesourariaNegocios.ExportarXml(caminhoArquivoPrincipal);
                            }                            
                            
                            // The sequence is parsed through its string form, so values above
                            // Int32.MaxValue throw here.
                            DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios(int.Parse(doc.NumeroSequencialDocumento.ToString()));
                            datasExerciciosSociaisNegocios.ExportarXml(caminhoArquivoPrincipal);
                            // The fiscal year in progress is read after the fiscal-year dates are
                            // exported. The accounting-date export below is built with that year,
                            // so these steps must stay in this order.
                            int numeroExercicioEmCurso = datasExerciciosSociaisNegocios.RetornarNumeroExercicioSocialEmCurso();

                            // The year read from the fiscal-year object goes into this constructor
                            // together with the sequence number. That is the value that makes the
                            // order above matter.
                            DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios =
                                new DataUltimaInformacaoContabilNegocios(int.Parse(doc.NumeroSequencialDocumento.ToString()), numeroExercicioEmCurso);
                            dataUltimaInformacaoContabilNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            // The officer-role section is built from the whole Documento. It is
                            // written for both database versions, right after the two date
                            // sections.
                            CargoFuncaoMembrosDiretoriaConselhoComiteNegocios cargoFuncaoMembrosDiretoriaConselhoComiteNegocios = new CargoFuncaoMembrosDiretoriaConselhoComiteNegocios(doc);
                            cargoFuncaoMembrosDiretoriaConselhoComiteNegocios.ExportarXml(caminhoArquivoPrincipal);

                            JornaisPublicacoesNegocios jornaisPublicacoesNegocios = new JornaisPublicacoesNegocios(Convert.ToInt32(doc.NumeroSequencialDocumento));
                            jornaisPublicacoesNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            // The false argument is passed for both FRE and FRE_NOVO, as with
                            // DistribuicaoCapitalSocialNegocios below.
                            RelacaoConjugalNegocios relacaoConjugalNegocios = new RelacaoConjugalNegocios(doc, false);
                            relacaoConjugalNegocios.ExportarXml(caminhoArquivoPrincipal);

                            HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios historicoRelacaoSubordinacaoAdministradorEmissorNegocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios(doc.NumeroSequencialDocumento);
                            historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            
                            BensAtivosNaoCirculanteNegocios bensAtivosNaoCirculanteNegocios = new BensAtivosNaoCirculanteNegocios(doc.NumeroSequencialDocumento);
                            bensAtivosNaoCirculanteNegocios.ExportarXml(caminhoArquivoPrincipal);

                            PatentesMarcasFranquiasNegocios patentesMarcasFranquiasNegocios = new PatentesMarcasFranquiasNegocios(doc);
                            patentesMarcasFranquiasNegocios.ExportarXml(caminhoArquivoPrincipal);

                            CapitalSocialNegocios capitalSocialNegocios = new CapitalSocialNegocios(doc);
                            capitalSocialNegocios.ExportarXml(caminhoArquivoPrincipal);

                            // FRE uses the older shareholder-control class. The FRE_NOVO branch
                            // writes ControleAcionarioNovoNegocios in this slot.
                            ControleAcionarioNegocios controleAcionarioNegocios = new ControleAcionarioNegocios(doc);
                            controleAcionarioNegocios.ExportarXml(caminhoArquivoPrincipal);

                            DistribuicaoCapitalSocialNegocios distribuicaoCapitalSocialNegocios = new DistribuicaoCapitalSocialNegocios(doc, false);
                            distribuicaoCapitalSocialNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            // The legal-procedure exporter takes the Documento, while the two
                            // legal-process exporters that follow take only the sequence number.
                            ProcedimentoJudicialAdministrativoRespectivoNegocios procedimentoJudicialAdministrativoRespectivoNegocios = new ProcedimentoJudicialAdministrativoRespectivoNegocios(doc);
                            procedimentoJudicialAdministrativoRespectivoNegocios.ExportarXml(caminhoArquivoPrincipal);

                            ProcessoJudicialNegocios processoJudicialNegocios = new ProcessoJudicialNegocios(doc.NumeroSequencialDocumento);
                            processoJudicialNegocios.ExportarXml(caminhoArquivoPrincipal);

                            ProcessoJudicialParteContrariaAdministradorNegocios processoJudicialParteContrariaAdministradorNegocios = new ProcessoJudicialParteContrariaAdministradorNegocios(doc.NumeroSequencialDocumento);
                            processoJudicialParteContrariaAdministradorNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            
                            InformacoesFinanceirasNegocios informacoesFinanceirasNegocios = new InformacoesFinanceirasNegocios(doc.NumeroSequencialDocumento);
                            informacoesFinanceirasNegocios.ExportarXml(caminhoArquivoPrincipal);

                            NegociacaoValoresImobiliariosNegocios negociacaoValoresImobiliariosNegocios = new NegociacaoValoresImobiliariosNegocios(doc);
                            // The ExportarXmlNovoFRE overload serves FRE as well as FRE_NOVO.
                            negociacaoValoresImobiliariosNegocios.ExportarXmlNovoFRE(caminhoArquivoPrincipal);

                            // FRE uses the older share-class rights class. The FRE_NOVO branch
                            // writes DireitoClasseEspecieAcaoNovoNegocios.
                            DireitoClasseEspecieAcaoNegocios direitoClasseEspecieAcaoNegocios = new DireitoClasseEspecieAcaoNegocios(doc.NumeroSequencialDocumento);
                            direitoClasseEspecieAcaoNegocios.ExportarXml(caminhoArquivoPrincipal);


                            // Attachments are exported after all sections, into the same folder.
                            this.Exportar_Anexos(caminhoArquivoPrincipal, doc);
                            
                        }
                        //ITR
                        else if (doc.CodigoTipoDocumento == (int)TipoDocumento.ITR)
                        {
                            // The "_ITR" tag sends this folder to ImportarFormularioITR on import.
                            caminhoArquivoPrincipal += "_ITR";

                            // The older branch builds flagged objects. For the two
                            // financial-statement summaries it calls ExportarXmlV7 with the flag.
                            if (flagBaseAntiga)
                            {
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                periodoDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                formularioDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios composicaoCapitalSocialDemonstracaoFinanceiraNegocios = new ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                composicaoCapitalSocialDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                // The true argument and the V7 exporter are used together for the
                                // older database. The newer branch uses ExportarXml with the same
                                // true argument.
                                InfoFinaDFinNegocios infoFinaDFinNegocios = new InfoFinaDFinNegocios(doc.NumeroSequencialDocumento, true, flagBaseAntiga);
                                infoFinaDFinNegocios.ExportarXmlV7(caminhoArquivoPrincipal, flagBaseAntiga);

                                // The summary object's constructor takes only the sequence number
                                // in both branches. The flag reaches it only through
                                // ExportarXmlV7.
                                ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios.ExportarXmlV7(caminhoArquivoPrincipal, flagBaseAntiga);
                            }
                            else
                            {
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                periodoDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                formularioDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios composicaoCapitalSocialDemonstracaoFinanceiraNegocios = new ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                composicaoCapitalSocialDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                InfoFinaDFinNegocios infoFinaDFinNegocios = new InfoFinaDFinNegocios(doc.NumeroSequencialDocumento, true);
                                infoFinaDFinNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);
                            }
                            
                            // Attachments and text attachments go last for ITR. The importer reads
                            // them last as well.
                            this.Exportar_Anexos(caminhoArquivoPrincipal, doc);

                            // Text attachments are built from the sequence number alone and are
                            // written for both database versions.
                            AnexoTextoNegocios anexoTextoNegocios = new AnexoTextoNegocios(doc.NumeroSequencialDocumento);
                            anexoTextoNegocios.ExportarXml(caminhoArquivoPrincipal);

                        }
                        // DFP
                        else if (doc.CodigoTipoDocumento == (int)TipoDocumento.DFP)
                        {
                            // The DFP branch repeats the ITR branch call for call. It differs only
                            // in the "_DFP" tag, which sends the folder to ImportarFormularioDFP.
                            caminhoArquivoPrincipal += "_DFP";

                            if (flagBaseAntiga)
                            {

                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                periodoDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                formularioDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios composicaoCapitalSocialDemonstracaoFinanceiraNegocios = new ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                composicaoCapitalSocialDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                InfoFinaDFinNegocios infoFinaDFinNegocios = new InfoFinaDFinNegocios(doc.NumeroSequencialDocumento, true, flagBaseAntiga);
                                infoFinaDFinNegocios.ExportarXmlV7(caminhoArquivoPrincipal, flagBaseAntiga);

                                ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios.ExportarXmlV7(caminhoArquivoPrincipal, flagBaseAntiga);
                            }
                            else
                            {
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PeriodoDemonstracaoFinanceiraNegocios periodoDemonstracaoFinanceiraNegocios = new PeriodoDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                periodoDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                formularioDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios composicaoCapitalSocialDemonstracaoFinanceiraNegocios = new ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                composicaoCapitalSocialDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios = new PagamentoProventoDinheiroDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                pagamentoProventoDinheiroDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);

                                InfoFinaDFinNegocios infoFinaDFinNegocios = new InfoFinaDFinNegocios(doc.NumeroSequencialDocumento, true);
                                infoFinaDFinNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios(doc.NumeroSequencialDocumento);
                                resumoInformacaoFinanceiraDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivoPrincipal);
                            }
                            
                            this.Exportar_Anexos(caminhoArquivoPrincipal, doc);

                            AnexoTextoNegocios anexoTextoNegocios = new AnexoTextoNegocios(doc.NumeroSequencialDocumento);
                            anexoTextoNegocios.ExportarXml(caminhoArquivoPrincipal);

                        }
                        // IPE
                        else if (doc.CodigoTipoDocumento == (int)TipoDocumento.IPE)
                        {
                            // Only the document record is exported for this type, with the IPE
                            // type code. On import, "_IPE" folders skip ImportarXml and go
                            // straight to ImportarFormularioIPE.
                            caminhoArquivoPrincipal += "_IPE";
                            // No flag overload is used, so the same constructor serves both
                            // database versions.
                            DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento, (int)TipoDocumento.IPE);
                            documentoNegocios.ExportarXml(caminhoArquivoPrincipal);
                        }
                        // fre novo
                        else if (doc.CodigoTipoDocumento == (int)TipoDocumento.FRE_NOVO)
                        {
                            // FRE_NOVO shares the "_FRE" suffix with FRE. The import tells them
                            // apart by the imported document's type and not by the folder name.
                            caminhoArquivoPrincipal += "_FRE";
                            // The older branch mirrors the older FRE branch but uses the "Novo"
                            // classes for administrators, both remuneration sections,
                            // related-party transactions, quotations and committee members. It
                            // writes ObrigacaoNegocios where FRE writes DividasNegocios.
                            if (flagBaseAntiga)
                            {
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);
                                
                                FormularioReferenciaNegocios formularioReferenciaNegocios = new FormularioReferenciaNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                formularioReferenciaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AdministradorMembroConselhoFiscalNovoNegocios administradorMembroConselhoFiscalNegocios = new AdministradorMembroConselhoFiscalNovoNegocios(doc);
                                administradorMembroConselhoFiscalNegocios.ExportarXmlV7(caminhoArquivoPrincipal, flagBaseAntiga);

                                RemuneracaoOrgaosNovoNegocios remuneracaoOrgaosNegocios = new RemuneracaoOrgaosNovoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                remuneracaoOrgaosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                RemuneracaoReconhecidaAdministradoresNovoNegocios remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNovoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                remuneracaoReconhecidaAdministradoresNegocios.ExportarXml(caminhoArquivoPrincipal);

                                SociedadesEmissorTenhaParticipacaoNegocios sociedadesEmissorTenhaParticipacaoNegocios = new SociedadesEmissorTenhaParticipacaoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                sociedadesEmissorTenhaParticipacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AuditorFormularioReferenciaNegocios auditorFormularioReferenciaNegocios = new AuditorFormularioReferenciaNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                auditorFormularioReferenciaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AumentoCapitalEmissorNegocios aumentoCapitalEmissorNegocios = new AumentoCapitalEmissorNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                aumentoCapitalEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ReducaoCapitalEmissorNegocios reducaoCapitalEmissorNegocios = new ReducaoCapitalEmissorNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                reducaoCapitalEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                DesdobramentoGrupamentoBonificacaoNegocios desdobramentoGrupamentoBonificacaoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                desdobramentoGrupamentoBonificacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                OperacaoReestruturacaoNegocios operacaoReestruturacaoNegocios = new OperacaoReestruturacaoNegocios(doc, flagBaseAntiga);
                                operacaoReestruturacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ResponsavelConteudoFormularioNegociosNovo responsavelConteudoFormularioNegocios = new ResponsavelConteudoFormularioNegociosNovo(Convert.ToInt32(doc.NumeroSequencialDocumento), flagBaseAntiga);
                                responsavelConteudoFormularioNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ObrigacaoNegocios obrigacaoNegocios = new ObrigacaoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                obrigacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                InfoFinSelNegocio infoFinSelNegocio = new InfoFinSelNegocio(doc, flagBaseAntiga);
                                infoFinSelNegocio.ExportarXml(caminhoArquivoPrincipal);

                                NivelEndividamentoEmissorNegocios nivelEndividamentoEmissorNegocios = new NivelEndividamentoEmissorNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                nivelEndividamentoEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                TransacaoComParteRelacionadaNovoNegocios transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNovoNegocios(Convert.ToInt32(doc.NumeroSequencialDocumento), flagBaseAntiga);
                                transacaoComParteRelacionadaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                CotacaoValoresMobiliariosNovoNegocios cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNovoNegocios(doc, flagBaseAntiga);
                                cotacaoValoresMobiliariosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                OutrosValoresMobiliariosEmitidosNegocios outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios(doc, flagBaseAntiga);
                                outrosValoresMobiliariosEmitidosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                MovimentacaoValoresMobiliariosMantidosTesourariaNegocios movimentacaoValoresMobiliariosMantidosTesourariaNegocios = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                movimentacaoValoresMobiliariosMantidosTesourariaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PlanoRecompraAcoesNegocios planoRecompraAcoesNegocios = new PlanoRecompraAcoesNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                planoRecompraAcoesNegocios.ExportarXml(caminhoArquivoPrincipal);

                                JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNegocios = new JustificativaFaltaInformacaoNegocios(doc.NumeroSequencialDocumento, flagBaseAntiga);
                                justificativaFaltaInformacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                // The older branch keeps ExportarXmlAntigo with a fixed true
                                // argument. The newer branch computes that argument from the
                                // reference year and calls ExportarXml.
                                MembroComiteNovoNegocios membroComiteNegocios = new MembroComiteNovoNegocios(doc, true, flagBaseAntiga);
                                membroComiteNegocios.ExportarXmlAntigo(caminhoArquivoPrincipal, flagBaseAntiga);

                                ValorMobiliarioMantidoTesourariaNegocios valorMobiliarioMantidoTesourariaNegocios = new ValorMobiliarioMantidoTesourariaNegocios(doc, flagBaseAntiga);
                                valorMobiliarioMantidoTesourariaNegocios.ExportarXml(caminhoArquivoPrincipal);
                            }
                            else
                            {
                                // The newer branch adds TitulosEmitidosNoExteriorNegocios and,
                                // above field-group version 2, two more sections. The older branch
                                // writes none of these.
                                DocumentoNegocios documentoNegocios = new DocumentoNegocios(doc.NumeroSequencialDocumento);
                                documentoNegocios.ExportarXml(caminhoArquivoPrincipal);
                                
                                FormularioReferenciaNegocios formularioReferenciaNegocios = new FormularioReferenciaNegocios(doc.NumeroSequencialDocumento);
                                formularioReferenciaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AdministradorMembroConselhoFiscalNovoNegocios administradorMembroConselhoFiscalNegocios = new AdministradorMembroConselhoFiscalNovoNegocios(doc);
                                administradorMembroConselhoFiscalNegocios.ExportarXml(caminhoArquivoPrincipal);

                                RemuneracaoOrgaosNovoNegocios remuneracaoOrgaosNegocios = new RemuneracaoOrgaosNovoNegocios(doc.NumeroSequencialDocumento);
                                remuneracaoOrgaosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                RemuneracaoReconhecidaAdministradoresNovoNegocios remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNovoNegocios(doc.NumeroSequencialDocumento);
                                remuneracaoReconhecidaAdministradoresNegocios.ExportarXml(caminhoArquivoPrincipal);

                                SociedadesEmissorTenhaParticipacaoNegocios sociedadesEmissorTenhaParticipacaoNegocios = new SociedadesEmissorTenhaParticipacaoNegocios(doc.NumeroSequencialDocumento);
                                sociedadesEmissorTenhaParticipacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AuditorFormularioReferenciaNegocios auditorFormularioReferenciaNegocios = new AuditorFormularioReferenciaNegocios(doc.NumeroSequencialDocumento);
                                auditorFormularioReferenciaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                AumentoCapitalEmissorNegocios aumentoCapitalEmissorNegocios = new AumentoCapitalEmissorNegocios(doc.NumeroSequencialDocumento);
                                aumentoCapitalEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ReducaoCapitalEmissorNegocios reducaoCapitalEmissorNegocios = new ReducaoCapitalEmissorNegocios(doc.NumeroSequencialDocumento);
                                reducaoCapitalEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                DesdobramentoGrupamentoBonificacaoNegocios desdobramentoGrupamentoBonificacaoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios(doc.NumeroSequencialDocumento);
                                desdobramentoGrupamentoBonificacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                OperacaoReestruturacaoNegocios operacaoReestruturacaoNegocios = new OperacaoReestruturacaoNegocios(doc);
                                operacaoReestruturacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ResponsavelConteudoFormularioNegociosNovo responsavelConteudoFormularioNegocios = new ResponsavelConteudoFormularioNegociosNovo(Convert.ToInt32(doc.NumeroSequencialDocumento));
                                responsavelConteudoFormularioNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ObrigacaoNegocios obrigacaoNegocios = new ObrigacaoNegocios(doc.NumeroSequencialDocumento);
                                obrigacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                InfoFinSelNegocio infoFinSelNegocio = new InfoFinSelNegocio(doc);
                                infoFinSelNegocio.ExportarXml(caminhoArquivoPrincipal);

                                NivelEndividamentoEmissorNegocios nivelEndividamentoEmissorNegocios = new NivelEndividamentoEmissorNegocios(doc.NumeroSequencialDocumento);
                                nivelEndividamentoEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                TransacaoComParteRelacionadaNovoNegocios transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNovoNegocios(Convert.ToInt32(doc.NumeroSequencialDocumento));
                                transacaoComParteRelacionadaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                CotacaoValoresMobiliariosNovoNegocios cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNovoNegocios(doc);
                                cotacaoValoresMobiliariosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                OutrosValoresMobiliariosEmitidosNegocios outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios(doc);
                                outrosValoresMobiliariosEmitidosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                MovimentacaoValoresMobiliariosMantidosTesourariaNegocios movimentacaoValoresMobiliariosMantidosTesourariaNegocios = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios(doc.NumeroSequencialDocumento);
                                movimentacaoValoresMobiliariosMantidosTesourariaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                PlanoRecompraAcoesNegocios planoRecompraAcoesNegocios = new PlanoRecompraAcoesNegocios(doc.NumeroSequencialDocumento);
                                planoRecompraAcoesNegocios.ExportarXml(caminhoArquivoPrincipal);

                                JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNegocios = new JustificativaFaltaInformacaoNegocios(doc.NumeroSequencialDocumento);
                                justificativaFaltaInformacaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                                // Filings with a reference year of 2016 or later export committee
                                // members with foiPreenchido false; earlier years use true. For
                                // example, 2015 gives true and 2016 gives false.
                                bool foiPreenchido = (doc.DataReferenciaDocumento.Year >= 2016) ? false : true;

                                MembroComiteNovoNegocios membroComiteNegocios = new MembroComiteNovoNegocios(doc, foiPreenchido);
                                membroComiteNegocios.ExportarXml(caminhoArquivoPrincipal);

                                ValorMobiliarioMantidoTesourariaNegocios valorMobiliarioMantidoTesourariaNegocios = new ValorMobiliarioMantidoTesourariaNegocios(doc);
                                valorMobiliarioMantidoTesourariaNegocios.ExportarXml(caminhoArquivoPrincipal);

                                // This section is written for every newer-database FRE_NOVO
                                // filing, whatever its field-group version.
                                TitulosEmitidosNoExteriorNegocios titulosEmitidosNoExteriorNegocios = new TitulosEmitidosNoExteriorNegocios(doc);
                                titulosEmitidosNoExteriorNegocios.ExportarXml(caminhoArquivoPrincipal);

                                // These two sections are exported only when the field-group
                                // version is above 2. The import pass still calls their importers
                                // for every FRE_NOVO folder.
                                if (doc.NumeroVersaoGrupoQuadroCampo > 2)
                                {
                                    NegociacaoMercadosEstrangeirosNegocios negociacaoMercadosEstrangeirosNegocios = new NegociacaoMercadosEstrangeirosNegocios(doc);
                                    negociacaoMercadosEstrangeirosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                    NumeroTitularesValoresMobiliariosNegocios numeroTitularesValoresMobiliariosNegocios = new NumeroTitularesValoresMobiliariosNegocios(doc);
                                    numeroTitularesValoresMobiliariosNegocios.ExportarXml(caminhoArquivoPrincipal);

                                }
                            }
                            // From here on the steps run for both database versions. The
                            // fiscal-year export again has to come before the accounting-date
                            // export that uses its year.
                            DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios(int.Parse(doc.NumeroSequencialDocumento.ToString()));
                            datasExerciciosSociaisNegocios.ExportarXml(caminhoArquivoPrincipal);
                            int numeroExercicioEmCurso = datasExerciciosSociaisNegocios.RetornarNumeroExercicioSocialEmCurso();

                            DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios =
                                new DataUltimaInformacaoContabilNegocios(int.Parse(doc.NumeroSequencialDocumento.ToString()), numeroExercicioEmCurso);
                            dataUltimaInformacaoContabilNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            CargoFuncaoMembrosDiretoriaConselhoComiteNegocios cargoFuncaoMembrosDiretoriaConselhoComiteNegocios = new CargoFuncaoMembrosDiretoriaConselhoComiteNegocios(doc);
                            cargoFuncaoMembrosDiretoriaConselhoComiteNegocios.ExportarXml(caminhoArquivoPrincipal);

                            JornaisPublicacoesNegocios jornaisPublicacoesNegocios = new JornaisPublicacoesNegocios(Convert.ToInt32(doc.NumeroSequencialDocumento));
                            jornaisPublicacoesNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            RelacaoConjugalNegocios relacaoConjugalNegocios = new RelacaoConjugalNegocios(doc, false);
                            relacaoConjugalNegocios.ExportarXml(caminhoArquivoPrincipal);

                            HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios historicoRelacaoSubordinacaoAdministradorEmissorNegocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios(doc.NumeroSequencialDocumento);
                            historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            
                            BensAtivosNaoCirculanteNegocios bensAtivosNaoCirculanteNegocios = new BensAtivosNaoCirculanteNegocios(doc.NumeroSequencialDocumento);
                            bensAtivosNaoCirculanteNegocios.ExportarXml(caminhoArquivoPrincipal);

                            // Intangible assets are written here in the slot where the FRE branch
                            // writes PatentesMarcasFranquiasNegocios. Each is read back by the
                            // matching importer.
                            AtivosIntangiveisNegocios ativosIntangiveisNegocios = new AtivosIntangiveisNegocios(doc);
                            ativosIntangiveisNegocios.ExportarXml(caminhoArquivoPrincipal);

                            CapitalSocialNegocios capitalSocialNegocios = new CapitalSocialNegocios(doc);
                            capitalSocialNegocios.ExportarXml(caminhoArquivoPrincipal);

                            // The "Novo" shareholder-control class is used here and by the
                            // FRE_NOVO importer.
                            ControleAcionarioNovoNegocios controleAcionarioNegocios = new ControleAcionarioNovoNegocios(doc);
                            controleAcionarioNegocios.ExportarXml(caminhoArquivoPrincipal);

                            DistribuicaoCapitalSocialNegocios distribuicaoCapitalSocialNegocios = new DistribuicaoCapitalSocialNegocios(doc, false);
                            distribuicaoCapitalSocialNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            ProcedimentoJudicialAdministrativoRespectivoNegocios procedimentoJudicialAdministrativoRespectivoNegocios = new ProcedimentoJudicialAdministrativoRespectivoNegocios(doc);
                            procedimentoJudicialAdministrativoRespectivoNegocios.ExportarXml(caminhoArquivoPrincipal);

                            ProcessoJudicialNegocios processoJudicialNegocios = new ProcessoJudicialNegocios(doc.NumeroSequencialDocumento);
                            processoJudicialNegocios.ExportarXml(caminhoArquivoPrincipal);

                            ProcessoJudicialParteContrariaAdministradorNegocios processoJudicialParteContrariaAdministradorNegocios = new ProcessoJudicialParteContrariaAdministradorNegocios(doc.NumeroSequencialDocumento);
                            processoJudicialParteContrariaAdministradorNegocios.ExportarXml(caminhoArquivoPrincipal);

                            

                            
                            InformacoesFinanceirasNegocios informacoesFinanceirasNegocios = new InformacoesFinanceirasNegocios(doc.NumeroSequencialDocumento);
                            informacoesFinanceirasNegocios.ExportarXml(caminhoArquivoPrincipal);

                            NegociacaoValoresImobiliariosNegocios negociacaoValoresImobiliariosNegocios = new NegociacaoValoresImobiliariosNegocios(doc);
                            negociacaoValoresImobiliariosNegocios.ExportarXmlNovoFRE(caminhoArquivoPrincipal);

                            DireitoClasseEspecieAcaoNovoNegocios direitoClasseEspecieAcaoNegocios = new DireitoClasseEspecieAcaoNovoNegocios(doc.NumeroSequencialDocumento);
                            direitoClasseEspecieAcaoNegocios.ExportarXml(caminhoArquivoPrincipal);

                            // As for FRE, attachments come last. Neither reference form writes
                            // AnexoTextoNegocios, unlike ITR and DFP.
                            this.Exportar_Anexos(caminhoArquivoPrincipal, doc);

                        }



                    }



                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown from this line, so its stack trace starts here rather
                // than in the exporter that failed. Nothing in this method removes folders already
                // written before the failure.
                throw ex;

            }

        }

        /// <summary>
        /// Calling this always throws; this class does not support importing a quarterly or annual
        /// sheet.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Imports the newer reference-form layout. It uses the "Novo" section classes and reads
        /// obligations in place of debts, plus intangible assets and the foreign-market sections.
        /// </summary>
        private void ImportarNovoFormularioReferencia(object documentoId, string caminhoTemporarios, object documentoRelacionado)
        {
            // The catch only rethrows with throw;, so a failing section skips the rest of this
            // folder and ends the folder loop.
            try
            {

                FormularioReferenciaNegocios formularioReferenciaNegocios = new FormularioReferenciaNegocios();
                formularioReferenciaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DatasExerciciosSociaisNegocios datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
                datasExerciciosSociaisNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios();
                dataUltimaInformacaoContabilNegocios.ImportarXml(caminhoTemporarios, documentoId);

                EnderecoResponsavelConteudoFormularioNegocios enderecoResponsavelConteudoFormularioNegocios = new EnderecoResponsavelConteudoFormularioNegocios();
                enderecoResponsavelConteudoFormularioNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ResponsavelConteudoFormularioNegociosNovo responsavelConteudoFormularioNegocios = new ResponsavelConteudoFormularioNegociosNovo();
                responsavelConteudoFormularioNegocios.ImportarXml(caminhoTemporarios, documentoId);


                AuditorFormularioReferenciaNegocios auditorFormularioReferenciaNegocios = new AuditorFormularioReferenciaNegocios(Convert.ToInt64(documentoId));
                auditorFormularioReferenciaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The obligations reader is held in a variable named divida. It reads what both
                // FRE_NOVO export branches write with ObrigacaoNegocios.
                ObrigacaoNegocios divida = new ObrigacaoNegocios();
                divida.ImportarXml(caminhoTemporarios, documentoId);

                InformacoesFinanceirasNegocios informacoesFinanceirasNegocios = new InformacoesFinanceirasNegocios();
                // The FRE_NOVO type code tells the financial-information importer which layout to
                // read.
                informacoesFinanceirasNegocios.ImportarXml(caminhoTemporarios, documentoId, (int)TipoDocumento.FRE_NOVO);

                InfoFinSelNegocio infoFinSelNegocio = new InfoFinSelNegocio();
                infoFinSelNegocio.ImportarXml(caminhoTemporarios, documentoId);
                
                NivelEndividamentoEmissorNegocios nivelEndividamentoEmissorNegocios = new NivelEndividamentoEmissorNegocios();
                nivelEndividamentoEmissorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ProcedimentoJudicialAdministrativoRespectivoNegocios procedimentoJudicialAdministrativoRespectivoNegocios = new ProcedimentoJudicialAdministrativoRespectivoNegocios();
                procedimentoJudicialAdministrativoRespectivoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ProcessoJudicialNegocios processoJudicialNegocios = new ProcessoJudicialNegocios();
                processoJudicialNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ProcessoJudicialParteContrariaAdministradorNegocios processoJudicialParteContrariaAdministradorNegocios = new ProcessoJudicialParteContrariaAdministradorNegocios();
                processoJudicialParteContrariaAdministradorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                OperacaoReestruturacaoNegocios operacaoReestruturacaoNegocios = new OperacaoReestruturacaoNegocios();
                operacaoReestruturacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                BensAtivosNaoCirculanteNegocios bensAtivosNaoCirculanteNegocios = new BensAtivosNaoCirculanteNegocios();
                bensAtivosNaoCirculanteNegocios.ImportarXml(caminhoTemporarios, documentoId);

                AtivosIntangiveisNegocios intangiveis = new AtivosIntangiveisNegocios();
                intangiveis.ImportarXml(caminhoTemporarios, documentoId);

                SociedadesEmissorTenhaParticipacaoNegocios sociedadesEmissorTenhaParticipacaoNegocios = new SociedadesEmissorTenhaParticipacaoNegocios();
                sociedadesEmissorTenhaParticipacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // The "Novo" administrator class reads what
                // AdministradorMembroConselhoFiscalNovoNegocios wrote through either ExportarXmlV7
                // or ExportarXml.
                AdministradorMembroConselhoFiscalNovoNegocios administradorMembroConselhoFiscalNegocios = new AdministradorMembroConselhoFiscalNovoNegocios();
                administradorMembroConselhoFiscalNegocios.ImportarXml(caminhoTemporarios, documentoId);

                JornaisPublicacoesNegocios jornaisPublicacoesNegocios = new JornaisPublicacoesNegocios();
                jornaisPublicacoesNegocios.ImportarXml(caminhoTemporarios, documentoId);

                RelacaoConjugalNegocios relacaoConjugalNegocios = new RelacaoConjugalNegocios();
                relacaoConjugalNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // One ImportarXml call reads committee members for FRE_NOVO folders from both
                // database branches, although those branches write them with different exporter
                // overloads.
                MembroComiteNovoNegocios membroComiteNegocios = new MembroComiteNovoNegocios();
                membroComiteNegocios.ImportarXml(caminhoTemporarios, documentoId);

                HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios historicoRelacaoSubordinacaoAdministradorEmissorNegocios = new HistoricoRelacaoSubordinacaoAdministradorEmissorNegocios();
                historicoRelacaoSubordinacaoAdministradorEmissorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                RemuneracaoOrgaosNovoNegocios remuneracaoOrgaosNegocios = new RemuneracaoOrgaosNovoNegocios();
                remuneracaoOrgaosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                RemuneracaoReconhecidaAdministradoresNovoNegocios remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNovoNegocios();
                // The FRE_NOVO type code is passed here, where the older importer passes FRE to
                // the same kind of call.
                remuneracaoReconhecidaAdministradoresNegocios.ImportarXml(caminhoTemporarios, documentoId, (int)TipoDocumento.FRE_NOVO);

                ControleAcionarioNovoNegocios controleAcionarioNegocios = new ControleAcionarioNovoNegocios();
                controleAcionarioNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DistribuicaoCapitalSocialNegocios distribuicaoCapitalSocialNegocios = new DistribuicaoCapitalSocialNegocios();
                distribuicaoCapitalSocialNegocios.ImportarXml(caminhoTemporarios, documentoId);                

                TransacaoComParteRelacionadaNovoNegocios transacaoComParteRelacionadaNegocios = new TransacaoComParteRelacionadaNovoNegocios();
                transacaoComParteRelacionadaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                CapitalSocialNegocios capitalSocialNegocios = new CapitalSocialNegocios();
                capitalSocialNegocios.ImportarXml(caminhoTemporarios, documentoId);

                AumentoCapitalEmissorNegocios aumentoCapitalEmissorNegocios = new AumentoCapitalEmissorNegocios();
                aumentoCapitalEmissorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DesdobramentoGrupamentoBonificacaoNegocios desdobramentoGrupamentoBonificacaoNegocios = new DesdobramentoGrupamentoBonificacaoNegocios();
                desdobramentoGrupamentoBonificacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ReducaoCapitalEmissorNegocios reducaoCapitalEmissorNegocios = new ReducaoCapitalEmissorNegocios();
                reducaoCapitalEmissorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                DireitoClasseEspecieAcaoNovoNegocios direitoClasseEspecieAcaoNegocios = new DireitoClasseEspecieAcaoNovoNegocios();
                direitoClasseEspecieAcaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                CotacaoValoresMobiliariosNovoNegocios cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNovoNegocios();
                cotacaoValoresMobiliariosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                OutrosValoresMobiliariosEmitidosNegocios outrosValoresMobiliariosEmitidosNegocios = new OutrosValoresMobiliariosEmitidosNegocios();
                outrosValoresMobiliariosEmitidosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                PlanoRecompraAcoesNegocios planoRecompraAcoesNegocios = new PlanoRecompraAcoesNegocios();
                planoRecompraAcoesNegocios.ImportarXml(caminhoTemporarios, documentoId);

                ValorMobiliarioMantidoTesourariaNegocios valorMobiliarioMantidoTesourariaNegocios = new ValorMobiliarioMantidoTesourariaNegocios();
                valorMobiliarioMantidoTesourariaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                MovimentacaoValoresMobiliariosMantidosTesourariaNegocios movimentacaoValoresMobiliariosMantidosTesourariaNegocios = new MovimentacaoValoresMobiliariosMantidosTesourariaNegocios();
                movimentacaoValoresMobiliariosMantidosTesourariaNegocios.ImportarXml(caminhoTemporarios, documentoId);

                NegociacaoValoresImobiliariosNegocios negociacaoValoresImobiliariosNegocios = new NegociacaoValoresImobiliariosNegocios();
                negociacaoValoresImobiliariosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // Securities issued abroad are read for every FRE_NOVO folder. The older-database
                // export branch does not write this section.
                TitulosEmitidosNoExteriorNegocios titulosEmitidosNoExteriorNegocios = new TitulosEmitidosNoExteriorNegocios();
                titulosEmitidosNoExteriorNegocios.ImportarXml(caminhoTemporarios, documentoId);

                NegociacaoMercadosEstrangeirosNegocios negociacaoMercadosEstrangeirosNegocios = new NegociacaoMercadosEstrangeirosNegocios();
                negociacaoMercadosEstrangeirosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                NumeroTitularesValoresMobiliariosNegocios numeroTitularesValoresMobiliariosNegocios = new NumeroTitularesValoresMobiliariosNegocios();
                numeroTitularesValoresMobiliariosNegocios.ImportarXml(caminhoTemporarios, documentoId);

                // Attachments come after all sections, matching Exportar_Anexos at the end of the
                // FRE_NOVO export.
                AnexoDocumentoNegocios anexoDocumentoNegocios = new AnexoDocumentoNegocios();
                anexoDocumentoNegocios.ImportarXml(caminhoTemporarios, documentoId);

                JustificativaFaltaInformacaoNegocios justificativaFaltaInformacaoNegocios = new JustificativaFaltaInformacaoNegocios();
                justificativaFaltaInformacaoNegocios.ImportarXml(caminhoTemporarios, documentoId);

            }
            catch
            {
                throw;
            }

        }

        #endregion

        #region IOperacao Members

        /// <summary>
        /// The members in this region always throw when called; the class is driven only through
        /// its public export and import methods.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXml(string caminhoArquivo, params Object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Returns true only when the database file is larger than 200 whole megabytes. The integer
        /// divisions truncate, so 209,715,200 bytes (exactly 200 MB) returns false, and the file
        /// must reach 201 MB to return true. Any exception returns false.
        /// </summary>
        public bool VerificarTamanhoBaseDadosAntiga()
        {
            try
            {
                // FileInfo does not check the path when built. Reading Length on a missing file
                // throws FileNotFoundException, which the catch turns into false.
                System.IO.FileInfo arquivoBaseDados = new System.IO.FileInfo(Database.Connection.Database);

                // Bytes are divided by 1024 twice to get whole megabytes, and any fraction is
                // dropped.
                if (((arquivoBaseDados.Length / 1024) / 1024) > 200)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true for 30 filings or fewer and false above 30. A failed query also returns
        /// false.
        /// </summary>
        public bool VerificarQuantidadeMaximaDocumentos()
        {
            try
            {
                // This runs the same parameterless query as VerificarExistenciaDocumentos. For
                // example, 30 filings give true and 31 give false.
                using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    if (dados.ListarTodosDocumentos().Count > 30)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
