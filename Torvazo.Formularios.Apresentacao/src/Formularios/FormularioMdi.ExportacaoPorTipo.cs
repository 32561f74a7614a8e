/*
 * Turns the document selected in the MDI form into XML files, one set per form type: DFP, IPE,
 * SEC, reference and registration. For each set, a manager object per section writes its XML into
 * a shared working directory. The DFP, SEC and reference paths then add attachments through
 * Exportar_Anexos, pack every xml file in that directory into one archive named by the caller, and
 * delete the loose XML afterwards. The IPE and registration paths only write files and leave them
 * in place. DocumentoSelecionado must be set before any export runs, because most managers read
 * their number from it. Two further routines download the file at the configured UrlDownload
 * address into the executable's folder, and write then remove an XML file in that same folder.
 */
using System;
using System.Configuration;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Xsl;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Microsoft.Reporting.WinForms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioMdi : FormularioMetroBase
    {
        /// <summary>
        /// Método que cria o arquivo e exporta o formulario DFP (xml) e seus respectivos anexos (pdf, txt) selecionados em um diretório específico
        /// </summary>
        /// <param name="numeroSequencialDocumento">Sequêncial do documento a ser exportado</param>
        /// <param name="caminhoTemporarios">Caminho temporário destino</param>
        /// <param name="arquivo_cadastral_valido">Indica se o arquivo cadastral é válido</param>
        /// <param name="arquivo_dfp_valido">Indica se o arquivo dfp é válido</param>
        /// <param name="diretorio">Informações sobre o diretório que será destino do formulário</param>
        /// <param name="nomeSugeridoArquivo">Nome sugerido ao arquivo</param>
        private void ExportarFormularioDFP(long numeroSequencialDocumento, string caminhoTemporarios, bool arquivo_cadastral_valido, bool arquivo_dfp_valido, DirectoryInfo diretorio, string nomeSugeridoArquivo)
        {
            // Every manager below is built from DocumentoSelecionado.NumeroSequencialDocumento
            // rather than from the numeroSequencialDocumento parameter, so the selected document
            // decides what is exported.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this.DocumentoSelecionado.NumeroSequencialDocumento, this);

            DocumentoGerenciador documentoAuxiliarGerenciador = new DocumentoGerenciador(this);

            // Stays empty until every section and attachment has been written; it is set just
            // before compression.
            string arquivoZip = "";

            // The document record is written first. Every export in this method targets
            // caminhoTemporarios, so each manager adds its XML next to the others that will be
            // packed together.
            DocumentoGerenciador termoAberturaGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this);
            termoAberturaGerenciador.ExportarXml(caminhoTemporarios);

            // Each section follows the same two steps: build the manager for the document number,
            // then call ExportarXml into the working directory.
            PeriodoDemonstracaoFinanceiraGerenciador periodoDemonstracaoFinanceiraGerenciador = new PeriodoDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            periodoDemonstracaoFinanceiraGerenciador.ExportarXml(caminhoTemporarios);

            FormularioDemonstracaoFinanceiraGerenciador formularioDFGerenciador = new FormularioDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            formularioDFGerenciador.ExportarXml(caminhoTemporarios);

            ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador composicaoCapitalSocialDemonstracaoFinanceiraGerenciador = new ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            composicaoCapitalSocialDemonstracaoFinanceiraGerenciador.ExportarXml(caminhoTemporarios);

            PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador = new PagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            pagamentoProventoDinheiroDemonstracaoFinanceiraGerenciador.ExportarXml(caminhoTemporarios);

            // This manager alone also receives true as a second constructor argument.
            InfoFinaDFinGerenciador infoFinaDFinGerenciador = new InfoFinaDFinGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, true);
            infoFinaDFinGerenciador.ExportarXml(caminhoTemporarios);

            ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador resumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador = new ResumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            resumoInformacaoFinanceiraDemonstracaoFinanceiraGerenciador.ExportarXml(caminhoTemporarios);

            JustificativaFaltaInformacaoGerenciador justificativaFaltaInformacaoGerenciador = new JustificativaFaltaInformacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            justificativaFaltaInformacaoGerenciador.ExportarXml(caminhoTemporarios);

            ResponsavelEsclarecimentoDuvidasGerenciador responsavelEsclarecimentoDuvidasGerenciador = new ResponsavelEsclarecimentoDuvidasGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            responsavelEsclarecimentoDuvidasGerenciador.ExportarXml(caminhoTemporarios);

            // Attachments are exported after the structured sections and before the text
            // attachments. The DFP validity flag is passed through unchanged.
            Exportar_Anexos(arquivo_dfp_valido, caminhoTemporarios);

            // Text attachments are written after Exportar_Anexos but still before the archive is
            // built, so they end up inside it.
            AnexoTextoGerenciador anexoTextoGerenciador = new AnexoTextoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            anexoTextoGerenciador.ExportarXml(caminhoTemporarios);

            // Compacta o arquivo de formulários selecionados.
            arquivoZip = Path.Combine(caminhoTemporarios, nomeSugeridoArquivo);

            // Compression must run after every ExportarXml call above, since anything written
            // later would miss the archive. The call hands over the archive path, the source
            // directory, true and the xml extension.
            Compactador.Compactar(arquivoZip, caminhoTemporarios, true, "xml");

            //Deletando os .xml após a compactação
            foreach (string arq in Directory.GetFiles(caminhoTemporarios, "*.xml"))
            {
                // Each loose .xml file is removed once packed, so files with other extensions and
                // the archive remain. If compression throws, this loop is never reached and the
                // XML files stay behind.
                File.Delete(arq);
            }
        }

        /// <summary>
        /// Método que cria o arquivo e exporta o formulario IPE (xml) e seus respectivos anexos (pdf) selecionados em um diretório específico
        /// </summary>
        /// <param name="numeroSequencialDocumento">Sequêncial do documento a ser exportado</param>
        /// <param name="caminhoTemporarios">Caminho temporário destino</param>
        /// <param name="diretorio">Informações sobre o diretório que será destino do formulário</param>
        /// <param name="nomeSugeridoArquivo">Nome sugerido ao arquivo</param>
        private void ExportarFormularioIPE(long numeroSequencialDocumento, string caminhoTemporarios, DirectoryInfo diretorio, string nomeSugeridoArquivo)
        {
            // IPE needs only the document record, and this constructor also receives the document
            // type code. Nothing is compressed or deleted here, so the XML stays in
            // caminhoTemporarios.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, DocumentoSelecionado.CodigoTipoDocumento, this);
            documentoGerenciador.ExportarXml(caminhoTemporarios);
        }

        /// <summary>
        /// Método que cria o arquivo e exporta o formulario SEC (xml) e seus respectivos anexos (pdf) selecionados em um diretório específico
        /// </summary>
        /// <param name="numeroSequencialDocumento">Sequêncial do documento a ser exportado</param>
        /// <param name="caminhoTemporarios">Caminho temporário destino</param>
        /// <param name="arquivo_cadastral_valido">Indica se o arquivo cadastral é válido</param>
        /// <param name="arquivo_sec_valido">Indica se o arquivo SEC é válido</param>
        /// <param name="diretorio">Informações sobre o diretório que será destino do formulário</param>
        /// <param name="nomeSugeridoArquivo">Nome sugerido ao arquivo</param>
        private void ExportarFormularioSEC(long numeroSequencialDocumento, string caminhoTemporarios, bool arquivo_cadastral_valido, bool arquivo_sec_valido, DirectoryInfo diretorio, string nomeSugeridoArquivo)
        {
            // As in the DFP export, every manager uses DocumentoSelecionado's number rather than
            // the numeroSequencialDocumento parameter.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(this.DocumentoSelecionado.NumeroSequencialDocumento, this);

            DocumentoGerenciador documentoAuxiliarGerenciador = new DocumentoGerenciador(this);

            string arquivoZip = "";

            // The SEC sequence has the same shape as DFP: document record, period, form and
            // securities, then responsible parties, justifications and contacts, then attachments,
            // text attachments and validation.
            DocumentoGerenciador termoAberturaGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this);
            termoAberturaGerenciador.ExportarXml(caminhoTemporarios);

            PeriodoFormularioSecuritizadoraGerenciador periodoFormularioSecuritizadoraGerenciador = new PeriodoFormularioSecuritizadoraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            periodoFormularioSecuritizadoraGerenciador.ExportarXml(caminhoTemporarios);

            FormularioSecuritizadoraGerenciador formularioSecuritizadoraGerenciador = new FormularioSecuritizadoraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            formularioSecuritizadoraGerenciador.ExportarXml(caminhoTemporarios);

            ValorMobiliarioSecuritizadoraGerenciador valorMobiliarioSecuritizadoraGerenciador = new ValorMobiliarioSecuritizadoraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            valorMobiliarioSecuritizadoraGerenciador.ExportarXml(caminhoTemporarios);

            ResponsavelConteudoFormularioSECGerenciador responsavelConteudoFormularioSecGerenciador = new ResponsavelConteudoFormularioSECGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            responsavelConteudoFormularioSecGerenciador.ExportarXml(caminhoTemporarios);

            JustificativaFaltaInformacaoGerenciador justificativaFaltaInformacaoGerenciador = new JustificativaFaltaInformacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            justificativaFaltaInformacaoGerenciador.ExportarXml(caminhoTemporarios);

            ResponsavelEsclarecimentoDuvidasGerenciador responsavelEsclarecimentoDuvidasGerenciador = new ResponsavelEsclarecimentoDuvidasGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            responsavelEsclarecimentoDuvidasGerenciador.ExportarXml(caminhoTemporarios);

            // The SEC validity flag goes to Exportar_Anexos unchanged. The attachments it writes
            // come before the text attachments and the validation file.
            Exportar_Anexos(arquivo_sec_valido, caminhoTemporarios);

            AnexoTextoGerenciador anexoTextoGerenciador = new AnexoTextoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            anexoTextoGerenciador.ExportarXml(caminhoTemporarios);

            // The validation section appears only in the SEC export. It is written last, just
            // before packing, so it lands in the same archive.
            ValidacaoSecGerenciador validacaoSecGerenciador = new ValidacaoSecGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            validacaoSecGerenciador.ExportarXml(caminhoTemporarios);

            // Compacta o arquivo de formulários selecionados.
            arquivoZip = Path.Combine(caminhoTemporarios, nomeSugeridoArquivo);

            // This is the same packing step as the DFP export. It must follow every ExportarXml
            // call, and the archive is created inside caminhoTemporarios itself under
            // nomeSugeridoArquivo.
            Compactador.Compactar(arquivoZip, caminhoTemporarios, true, "xml");

            //Deletando os .xml após a compactação
            foreach (string arq in Directory.GetFiles(caminhoTemporarios, "*.xml"))
            {
                // Only files matching *.xml are removed, so the archive survives as long as its
                // name does not end in .xml.
                File.Delete(arq);
            }
        }

        /// <summary>
        /// Método que cria o arquivo e exporta o formulario de referência (xml) e seus respectivos anexos (pdf, xml) selecionados em um diretório específico
        /// </summary>
        /// <param name="numeroSequencialDocumento">Sequêncial do documento a ser exportado</param>
        /// <param name="caminhoTemporarios">Caminho temporário destino</param>
        /// <param name="arquivo_cadastral_valido">Indica se o arquivo cadastral é válido</param>
        /// <param name="arquivo_referencia_valido">Indica se o arquivo de referência é válido</param>
        /// <param name="diretorio">Informações sobre o diretório que será destino do formulário</param>
        /// <param name="nomeSugeridoArquivo">Nome sugerido ao arquivo</param>
        private void ExportarFormularioReferencia(long numeroSequencialDocumento, string caminhoTemporarios, bool arquivo_cadastral_valido, bool arquivo_referencia_valido, DirectoryInfo diretorio, string nomeSugeridoArquivo)
        {
            // Stays empty and is filled only once every section and attachment has been written.
            string arquivoZip = "";

            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this);

            DocumentoGerenciador documentoAuxiliarGerenciador = new DocumentoGerenciador(this);

            // The manager is rebuilt with the same number before exporting. The document record is
            // the first file of the reference set.
            documentoGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this);
            documentoGerenciador.ExportarXml(caminhoTemporarios);

            FormularioReferenciaGerenciador formularioReferenciaGerenciador = new FormularioReferenciaGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            formularioReferenciaGerenciador.ExportarXml(caminhoTemporarios);

            // The long document number is narrowed to int by printing and parsing it. A number
            // above 2,147,483,647 makes int.Parse throw OverflowException, which stops the export
            // before any archive is made.
            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(int.Parse(DocumentoSelecionado.NumeroSequencialDocumento.ToString()));
            datasExerciciosSociaisGerenciador.ExportarXml(caminhoTemporarios);

            // The value from RetornarNumeroExercicioSocialEmCurso is read from the manager just
            // exported and feeds the next manager's constructor. The
            // DatasExerciciosSociaisGerenciador section must therefore stay before
            // DataUltimaInformacaoContabilGerenciador.
            int numeroExercicioCorrente = datasExerciciosSociaisGerenciador.RetornarNumeroExercicioSocialEmCurso();

            // Receives both the narrowed document number and numeroExercicioCorrente, tying this
            // section to the exercise returned above.
            DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilGerenciador = new DataUltimaInformacaoContabilGerenciador(int.Parse(DocumentoSelecionado.NumeroSequencialDocumento.ToString()), numeroExercicioCorrente);
            dataUltimaInformacaoContabilGerenciador.ExportarXml(caminhoTemporarios);

            // From here on, several managers take the whole DocumentoSelecionado entity instead of
            // its number.
            CargoFuncaoMembrosDiretoriaConselhoComiteGerenciador cargoFuncaoMembrosDiretoriaConselhoComiteGerenciador = new CargoFuncaoMembrosDiretoriaConselhoComiteGerenciador(DocumentoSelecionado);
            cargoFuncaoMembrosDiretoriaConselhoComiteGerenciador.ExportarXml(caminhoTemporarios);

            // Convert.ToInt32 narrows the number in the same way and also throws OverflowException
            // for values outside the int range.
            JornaisPublicacoesGerenciador jornalPublicacoesGerenciador = new JornaisPublicacoesGerenciador(Convert.ToInt32(DocumentoSelecionado.NumeroSequencialDocumento));
            jornalPublicacoesGerenciador.ExportarXml(caminhoTemporarios);

            MembroComiteGerenciador membroComiteGerenciador = new MembroComiteGerenciador(DocumentoSelecionado);
            membroComiteGerenciador.ExportarXml(caminhoTemporarios);

            AdministradorMembroConselhoFiscalGerenciador administradorMembroConselhoFiscalGerenciador = new AdministradorMembroConselhoFiscalGerenciador(DocumentoSelecionado);
            administradorMembroConselhoFiscalGerenciador.ExportarXml(caminhoTemporarios);

            // This manager and DistribuicaoCapitalSocialGerenciador both get false as a second
            // constructor argument. Its effect lies inside those managers.
            RelacaoConjugalGerenciador relacaoConjugalGerenciador = new RelacaoConjugalGerenciador(DocumentoSelecionado, false);
            relacaoConjugalGerenciador.ExportarXml(caminhoTemporarios);

            HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador historicoRelacaoSubordinacaoAdministradorEmissorGerenciador = new HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            historicoRelacaoSubordinacaoAdministradorEmissorGerenciador.ExportarXml(caminhoTemporarios);

            RemuneracaoOrgaosGerenciador remuneracaoOrgaosGerenciador = new RemuneracaoOrgaosGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            remuneracaoOrgaosGerenciador.ExportarXml(caminhoTemporarios);

            RemuneracaoReconhecidaAdministradoresGerenciador remuneracaoReconhecidaAdministradoresGerenciador = new RemuneracaoReconhecidaAdministradoresGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            remuneracaoReconhecidaAdministradoresGerenciador.ExportarXml(caminhoTemporarios);

            BensAtivosNaoCirculanteGerenciador bensAtivosNaoCirculanteGerenciador = new BensAtivosNaoCirculanteGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            bensAtivosNaoCirculanteGerenciador.ExportarXml(caminhoTemporarios);

            PatentesMarcasFranquiasGerenciador patentesMarcasFranquiasGerenciador = new PatentesMarcasFranquiasGerenciador(DocumentoSelecionado);
            patentesMarcasFranquiasGerenciador.ExportarXml(caminhoTemporarios);

            SociedadesEmissorTenhaParticipacaoGerenciador sociedadesEmissorTenhaParticipacaoGerenciador = new SociedadesEmissorTenhaParticipacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            sociedadesEmissorTenhaParticipacaoGerenciador.ExportarXml(caminhoTemporarios);

            AuditorFormularioReferenciaGerenciador auditorFormularioReferenciaGerenciador = new AuditorFormularioReferenciaGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            auditorFormularioReferenciaGerenciador.ExportarXml(caminhoTemporarios);

            CapitalSocialGerenciador capitalSocialGerenciador = new CapitalSocialGerenciador(DocumentoSelecionado);
            capitalSocialGerenciador.ExportarXml(caminhoTemporarios);

            AumentoCapitalEmissorGerenciador aumentoCapitalEmissorGerenciador = new AumentoCapitalEmissorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            aumentoCapitalEmissorGerenciador.ExportarXml(caminhoTemporarios);

            ReducaoCapitalEmissorGerenciador reducaoCapitalSocialGerenciador = new ReducaoCapitalEmissorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            reducaoCapitalSocialGerenciador.ExportarXml(caminhoTemporarios);

            DesdobramentoGrupamentoBonificacaoGerenciador desdobramentoGrupamentoBonificacaoGerenciador = new DesdobramentoGrupamentoBonificacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            desdobramentoGrupamentoBonificacaoGerenciador.ExportarXml(caminhoTemporarios);

            ControleAcionarioGerenciador controleAcionarioGerenciador = new ControleAcionarioGerenciador(DocumentoSelecionado);
            controleAcionarioGerenciador.ExportarXml(caminhoTemporarios);

            DistribuicaoCapitalSocialGerenciador distribuicaoCapitalSocial = new DistribuicaoCapitalSocialGerenciador(DocumentoSelecionado, false);
            distribuicaoCapitalSocial.ExportarXml(caminhoTemporarios);

            ProcedimentoJudicialAdministrativoRespectivoGerenciador procedimentoJudicialAdministrativoRespectivoGerenciador = new ProcedimentoJudicialAdministrativoRespectivoGerenciador(DocumentoSelecionado);
            procedimentoJudicialAdministrativoRespectivoGerenciador.ExportarXml(caminhoTemporarios);

            ProcessoJudicialGerenciador processoJudicialGerenciador = new ProcessoJudicialGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            processoJudicialGerenciador.ExportarXml(caminhoTemporarios);

            ProcessoJudicialParteContrariaAdministradorGerenciador processoJudicialParteContrariaAdministradorGerenciador = new ProcessoJudicialParteContrariaAdministradorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            processoJudicialParteContrariaAdministradorGerenciador.ExportarXml(caminhoTemporarios);

            OperacaoReestruturacaoGerenciador operacaoReestruturacaoGerenciador = new OperacaoReestruturacaoGerenciador(DocumentoSelecionado);
            operacaoReestruturacaoGerenciador.ExportarXml(caminhoTemporarios);

            ResponsavelConteudoFormularioGerenciadorNovo responsavelConteudoFormulario = new ResponsavelConteudoFormularioGerenciadorNovo(Convert.ToInt32(DocumentoSelecionado.NumeroSequencialDocumento));
            responsavelConteudoFormulario.ExportarXml(caminhoTemporarios);

            DividasGerenciador dividasGerenciador = new DividasGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            dividasGerenciador.ExportarXml(caminhoTemporarios);

            InformacoesFinanceirasGerenciador informacoesFinanceirasGerenciador = new InformacoesFinanceirasGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            informacoesFinanceirasGerenciador.ExportarXml(caminhoTemporarios);

            InfoFinSelGerenciador infoFinSelGerenciador = new InfoFinSelGerenciador(DocumentoSelecionado);
            infoFinSelGerenciador.ExportarXml(caminhoTemporarios);

            NivelEndividamentoEmissorGerenciador nivelEndividamentoEmissorGerenciador = new NivelEndividamentoEmissorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            nivelEndividamentoEmissorGerenciador.ExportarXml(caminhoTemporarios);

            NegociacaoValoresImobiliariosGerenciador negociacaoValoresImobiliariosGerenciador = new NegociacaoValoresImobiliariosGerenciador(DocumentoSelecionado);
            negociacaoValoresImobiliariosGerenciador.ExportarXml(caminhoTemporarios);

            TransacaoComParteRelacionadaGerenciador transacaoComParteRelacionadaGerenciador = new TransacaoComParteRelacionadaGerenciador(Convert.ToInt32(DocumentoSelecionado.NumeroSequencialDocumento));
            transacaoComParteRelacionadaGerenciador.ExportarXml(caminhoTemporarios);

            CotacaoValoresMobiliariosGerenciador cotacaoValoresMobiliariosGerenciador = new CotacaoValoresMobiliariosGerenciador(DocumentoSelecionado);
            cotacaoValoresMobiliariosGerenciador.ExportarXml(caminhoTemporarios);

            DireitoClasseEspecieAcaoGerenciador direitoClasseEspecieAcaoGerenciador = new DireitoClasseEspecieAcaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            direitoClasseEspecieAcaoGerenciador.ExportarXml(caminhoTemporarios);

            OutrosValoresMobiliariosEmitidosGerenciador outrosValoresMobiliariosEmitidosGerenciador = new OutrosValoresMobiliariosEmitidosGerenciador(DocumentoSelecionado);
            outrosValoresMobiliariosEmitidosGerenciador.ExportarXml(caminhoTemporarios);

            MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador movimentacaoValoresMobiliariosMantidosTesourariaGerenciador = new MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ExportarXml(caminhoTemporarios);

            PlanoRecompraGerenciador planoRecompraGerenciador = new PlanoRecompraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            planoRecompraGerenciador.ExportarXml(caminhoTemporarios);

            ValorMobiliarioMantidoTesourariaGerenciador valorMobiliarioMantidoTesourariaGerenciador = new ValorMobiliarioMantidoTesourariaGerenciador(DocumentoSelecionado);
            valorMobiliarioMantidoTesourariaGerenciador.ExportarXml(caminhoTemporarios);

            JustificativaFaltaInformacaoGerenciador justificativaFaltaInfomacaoReferenciaGerenciador = new JustificativaFaltaInformacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            justificativaFaltaInfomacaoReferenciaGerenciador.ExportarXml(caminhoTemporarios);

            ResponsavelEsclarecimentoDuvidasGerenciador responsavelEsclarecimentoDuvidasGerenciador = new ResponsavelEsclarecimentoDuvidasGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            responsavelEsclarecimentoDuvidasGerenciador.ExportarXml(caminhoTemporarios);

            // Unlike DFP and SEC, the reference set has no text-attachment or validation section.
            // Exportar_Anexos, which receives the reference validity flag, is the last writer
            // before packing.
            Exportar_Anexos(arquivo_referencia_valido, caminhoTemporarios);

            // Compacta o arquivo de formulários selecionados.
            arquivoZip = Path.Combine(caminhoTemporarios, nomeSugeridoArquivo);

            // Compression comes after every writer above. The archive path is built inside the
            // working directory from the caller's suggested name.
            Compactador.Compactar(arquivoZip, caminhoTemporarios, true, "xml");

            //Deletando os .xml após a compactação
            foreach (string arq in Directory.GetFiles(caminhoTemporarios, "*.xml"))
            {
                // The delete loop picks files by extension, not by which exporter wrote them. Any
                // XML already sitting in caminhoTemporarios before this export is therefore
                // removed too.
                File.Delete(arq);
            }
        }

        /// <summary>
        /// Método que cria o arquivo e exporta o formulario cadastral(xml) e seus respectivos anexos (pdf, xml) selecionados em um diretório específico
        /// </summary>
        /// <param name="numeroSequencialDocumento">Sequêncial do documento a ser exportado</param>
        /// <param name="caminhoTemporarios">Caminho temporário destino</param>
        private void ExportaFormularioCadastral(long numeroSequencialDocumento, string caminhoTemporarios)
        {
            // Here the numeroSequencialDocumento parameter feeds the managers directly, unlike in
            // the DFP, SEC and reference exports.
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(numeroSequencialDocumento, this);
            documentoGerenciador.ExportarXml(caminhoTemporarios);

            FormularioCadastralGerenciador formularioCadastralGerenciador = new FormularioCadastralGerenciador(numeroSequencialDocumento);
            formularioCadastralGerenciador.ExportarXml(caminhoTemporarios);

            DiretorRelacaoInvestidorPessoaEquiparadaGerenciador diretorRelacaoInvestidorPessoaEquiparadaGerenciador = new DiretorRelacaoInvestidorPessoaEquiparadaGerenciador(numeroSequencialDocumento);
            diretorRelacaoInvestidorPessoaEquiparadaGerenciador.ExportarXml(caminhoTemporarios);

            PrestadorServicoEscrituracaoAcaoGerenciador prestadorServicoEscrituracaoAcaoGerenciador = new PrestadorServicoEscrituracaoAcaoGerenciador(numeroSequencialDocumento);
            prestadorServicoEscrituracaoAcaoGerenciador.ExportarXml(caminhoTemporarios);

            EnderecoSedeGerenciador enderecoSedeGerenciador = new EnderecoSedeGerenciador(numeroSequencialDocumento);
            enderecoSedeGerenciador.ExportarXml(caminhoTemporarios);

            DepartamentoAcionistaGerenciador departamentoAcionistaGerenciador = new DepartamentoAcionistaGerenciador(numeroSequencialDocumento);
            departamentoAcionistaGerenciador.ExportarXml(caminhoTemporarios);

            ValorMobiliarioMercadoNegociacaoGerenciador valorMobiliarioMercadoNegociacaoGerenciador = new ValorMobiliarioMercadoNegociacaoGerenciador(numeroSequencialDocumento);
            valorMobiliarioMercadoNegociacaoGerenciador.ExportarXml(caminhoTemporarios);

            AuditorFormularioCadastralGerenciador auditorFormularioCadastralGerenciador = new AuditorFormularioCadastralGerenciador(numeroSequencialDocumento);
            auditorFormularioCadastralGerenciador.ExportarXml(caminhoTemporarios);

            // This last section reads the number from DocumentoSelecionado instead of the
            // parameter, so when the two differ the contacts come from the selected document. No
            // packing or deletion follows, so all files stay in caminhoTemporarios.
            ResponsavelEsclarecimentoDuvidasGerenciador responsavelEsclarecimentoDuvidasGerenciador = new ResponsavelEsclarecimentoDuvidasGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            responsavelEsclarecimentoDuvidasGerenciador.ExportarXml(caminhoTemporarios);
        }

        /// <summary>
        /// Método que faz o download do arquivo do servidor e salva ele na pasta
        /// </summary>
        private void Download()
        {
            // The using block disposes the WebClient after the finally below has closed both
            // streams, including when an exception escapes.
            using (WebClient wc = new WebClient())
            {
                // Declared outside try so finally can reach them. They stay null if an exception
                // happens before they are opened, which is why finally checks for null.
                Stream stream = null;
                Stream fs = null;

                try
                {
                    // The address comes from the UrlDownload app setting. If the key is absent,
                    // AppSettings returns null and ToString throws NullReferenceException before
                    // any file is created.
                    string EnderecoCompleto = ConfigurationManager.AppSettings["UrlDownload"].ToString();
                    // The target is AtualizacaoSistema.zip in the folder holding the running
                    // executable, built by appending a backslash and the name.
                    string endereco = System.IO.Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).FullName + "\\AtualizacaoSistema.zip";

                    // A first request, sent with the current user's default credentials, is
                    // answered before the body is read. GetResponse throws WebException for HTTP
                    // error statuses, so a failing address stops here before the target file is
                    // touched.
                    HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(EnderecoCompleto);
                    httpRequest.Credentials = CredentialCache.DefaultCredentials;
                    HttpWebResponse response = (HttpWebResponse)httpRequest.GetResponse();
                    // ContentLength is -1 when the server sends no length header.
                    Int64 iSize = response.ContentLength;

                    // The body is read through a second connection that WebClient.OpenRead opens
                    // on the same address, not from the response above.
                    stream = wc.OpenRead(EnderecoCompleto);
                    // FileMode.Create truncates any existing file of that name, and FileShare.None
                    // keeps other processes from opening it during the copy.
                    fs = new FileStream(endereco, FileMode.Create, FileAccess.Write, FileShare.None);

                    int bytesSize = 0;
                    // Copies in 2048-byte chunks. A 5000-byte body is read as 2048, 2048 and 904
                    // bytes; Read then returns 0 and the loop ends.
                    byte[] downloadBuffer = new byte[2048];

                    while ((bytesSize = stream.Read(downloadBuffer, 0, downloadBuffer.Length)) > 0)
                    {
                        // Writes only bytesSize bytes, because the final read usually fills the
                        // buffer only partly and the rest still holds bytes from the previous
                        // chunk.
                        fs.Write(downloadBuffer, 0, bytesSize);
                    }

                }
                finally
                {
                    // If the copy fails part way, the file stays on disk holding only the bytes
                    // written so far. Closing here releases both handles either way.
                    if (stream != null)
                    {
                        stream.Close();
                    }

                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Has CompanhiaAbertaGerenciador write to a fixed file in the installation folder, then
        /// removes that file at once.
        /// </summary>
        private void GeraZipServidor()
        {
            CompanhiaAbertaGerenciador companhiaAbertaGerenciador = new CompanhiaAbertaGerenciador();

            // The installation folder is the directory containing the running executable.
            string origem = System.IO.Directory.GetParent(System.Windows.Forms.Application.ExecutablePath).FullName;          //Pegando o caminho de instalação

            // Unlike the form exports, this manager receives a full file path rather than a
            // directory.
            companhiaAbertaGerenciador.ExportarXml(origem + "\\AtualizacaoSistema.xml");

            // File.Delete does not throw when the file is missing, so this step succeeds even if
            // nothing was written at that path.
            System.IO.File.Delete(origem + "\\AtualizacaoSistema.xml");

        }

    }
}
