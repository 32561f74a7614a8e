/*
 * Exports the selected document's reference form and handles several MDI menu and button events.
 * The export builds one manager per form section from DocumentoSelecionado, and each writes its
 * XML into a temporary folder. Attachments are added next, then the folder's XML files are packed
 * into one archive and deleted. The event handlers share DocumentoSelecionado and
 * _numeroSequencialNORROVIOSelected: a click on a header panel stores a registration number from
 * the control's Tag, and the issuer menu items only act once that number is above zero. The
 * new-form button first resets the selected objects, then picks which form to open from the
 * application settings.
 */
using System;
using System.Windows.Forms;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Controles;
using System.IO;

using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Properties;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using System.Xml.XPath;
using System.Linq;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Classe que representa a tela MDI do visualizador.
    /// </summary>
    public partial class FormularioMdi : FormularioMetroBase
    {
        #region Exportacao


        /// <summary>
        /// Every section manager is built from DocumentoSelecionado or its sequence number, and all
        /// of them write into caminhoTemporarios. If any ExportarXml call throws, the method stops
        /// there, so no archive is made and the XML files already written stay in the folder.
        /// </summary>
        private void ExportarNovoFormularioReferencia(long numeroSequencialDocumento, string caminhoTemporarios, bool arquivo_cadastral_valido, bool arquivo_referencia_valido, DirectoryInfo diretorio, string nomeSugeridoArquivo)
        {
            string arquivo = "";

            //Cria os gerenciadores do formulario do xml
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this);
            var formularios = new DocumentoGerenciador(this);
            string directoryTemp = caminhoTemporarios;
            documentoGerenciador = new DocumentoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento, this);
            // The document's own XML is written first, before any of the section files.
            documentoGerenciador.ExportarXml(caminhoTemporarios);

            FormularioReferenciaGerenciador formularioReferenciaGerenciador = new FormularioReferenciaGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);

            formularioReferenciaGerenciador.ExportarXml(caminhoTemporarios);

            #region Variavel de exercicio social
            // The long sequence number is turned into an int by parsing its text, so a value above
            // int.MaxValue throws OverflowException before anything is exported for this section.
            var exercicioSocialGerenciador = new DatasExerciciosSociaisGerenciador(int.Parse(DocumentoSelecionado.NumeroSequencialDocumento.ToString()));
            exercicioSocialGerenciador.ExportarXml(caminhoTemporarios);
            // The exercise in progress is read only after this manager has been created and
            // exported, and it then feeds the accounting-date manager below, so these two steps
            // must keep this order.
            var exercicioSocialEmCurso = exercicioSocialGerenciador.RetornarNumeroExercicioSocialEmCurso();
            #endregion

            var dataUltimaInformacaoContabilGerenciador = new DataUltimaInformacaoContabilGerenciador(int.Parse(DocumentoSelecionado.NumeroSequencialDocumento.ToString()), exercicioSocialEmCurso);
            dataUltimaInformacaoContabilGerenciador.ExportarXml(caminhoTemporarios);

            var cargoFuncaoMembrosDiretoriaConselhoComiteGerenciador = new CargoFuncaoMembrosDiretoriaConselhoComiteGerenciador(DocumentoSelecionado);
            cargoFuncaoMembrosDiretoriaConselhoComiteGerenciador.ExportarXml(caminhoTemporarios);

            // Convert.ToInt32 on the long sequence number also throws OverflowException when the
            // number does not fit in an int.
            var jornaisPublicacoesGerenciador = new JornaisPublicacoesGerenciador(Convert.ToInt32(DocumentoSelecionado.NumeroSequencialDocumento));
            jornaisPublicacoesGerenciador.ExportarXml(caminhoTemporarios);

            var membroComiteNovoGerenciador = new MembroComiteNovoGerenciador(DocumentoSelecionado);
            membroComiteNovoGerenciador.ExportarXml(caminhoTemporarios);

            var administradorMembroConselhoFiscalGerenciador = new AdministradorMembroConselhoFiscalNovoGerenciador(DocumentoSelecionado);
            administradorMembroConselhoFiscalGerenciador.ExportarXml(caminhoTemporarios);

            RelacaoConjugalGerenciador relacaoConjugalGerenciador = new RelacaoConjugalGerenciador(DocumentoSelecionado, false);
            relacaoConjugalGerenciador.ExportarXml(caminhoTemporarios);

            HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador historicoRelacaoSubordinacaoAdministradorEmissorGerenciador = new HistoricoRelacaoSubordinacaoAdministradorEmissorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            historicoRelacaoSubordinacaoAdministradorEmissorGerenciador.ExportarXml(caminhoTemporarios);

            var remuneracaoOrgaosGerenciador = new RemuneracaoOrgaosGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            remuneracaoOrgaosGerenciador.ExportarXml(caminhoTemporarios);

            RemuneracaoReconhecidaAdministradoresNovoGerenciador remuneracaoReconhecidaAdministradoresGerenciador = new RemuneracaoReconhecidaAdministradoresNovoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            remuneracaoReconhecidaAdministradoresGerenciador.ExportarXml(caminhoTemporarios);

            BensAtivosNaoCirculanteGerenciador bensAtivosNaoCirculanteGerenciador = new BensAtivosNaoCirculanteGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            bensAtivosNaoCirculanteGerenciador.ExportarXml(caminhoTemporarios);
            AtivosIntangiveisGerenciador ativosIntangiveisGerenciador = new AtivosIntangiveisGerenciador(DocumentoSelecionado);
            ativosIntangiveisGerenciador.ExportarXml(caminhoTemporarios);

            SociedadesEmissorTenhaParticipacaoGerenciador sociedadesEmissorTenhaParticipacaoGerenciador = new SociedadesEmissorTenhaParticipacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);

            sociedadesEmissorTenhaParticipacaoGerenciador.ExportarXml(caminhoTemporarios);

            AuditorFormularioReferenciaGerenciador auditorGerenciador = new AuditorFormularioReferenciaGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            auditorGerenciador.ExportarXml(caminhoTemporarios);

            var capitalSocialGerenciador = new CapitalSocialGerenciador(DocumentoSelecionado);
            capitalSocialGerenciador.ExportarXml(caminhoTemporarios);
            AumentoCapitalEmissorGerenciador aumentoCapitalEmissorGerenciador = new AumentoCapitalEmissorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            aumentoCapitalEmissorGerenciador.ExportarXml(caminhoTemporarios);

            ReducaoCapitalEmissorGerenciador reducaoCapitalEmissorGerenciador = new ReducaoCapitalEmissorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            reducaoCapitalEmissorGerenciador.ExportarXml(caminhoTemporarios);

            var desdobramentoGrupamentoBonificacaoGerenciador = new DesdobramentoGrupamentoBonificacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            desdobramentoGrupamentoBonificacaoGerenciador.ExportarXml(caminhoTemporarios);

            var controleAcionarioGerenciador = new ControleAcionarioNovoGerenciador(DocumentoSelecionado);

            controleAcionarioGerenciador.ExportarXml(caminhoTemporarios);

            DistribuicaoCapitalSocialGerenciador distribuicaoCapitalSocialGerenciador = new DistribuicaoCapitalSocialGerenciador(DocumentoSelecionado, false);
            distribuicaoCapitalSocialGerenciador.ExportarXml(caminhoTemporarios);

            ProcedimentoJudicialAdministrativoRespectivoGerenciador procedimentoJudicialAdministrativoRespectivoGerenciador = new ProcedimentoJudicialAdministrativoRespectivoGerenciador(DocumentoSelecionado);
            procedimentoJudicialAdministrativoRespectivoGerenciador.ExportarXml(caminhoTemporarios);

            ProcessoJudicialGerenciador processoJudicialGerenciador = new ProcessoJudicialGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            processoJudicialGerenciador.ExportarXml(caminhoTemporarios);
            ProcessoJudicialParteContrariaAdministradorGerenciador processoJudicialParteContrariaAdministradorGerenciador = new ProcessoJudicialParteContrariaAdministradorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            processoJudicialParteContrariaAdministradorGerenciador.ExportarXml(caminhoTemporarios);

            OperacaoReestruturacaoGerenciador operacaoReestruturacaoGerenciador = new OperacaoReestruturacaoGerenciador(DocumentoSelecionado);
            operacaoReestruturacaoGerenciador.ExportarXml(caminhoTemporarios);

            ResponsavelConteudoFormularioGerenciadorNovo responsavelConteudoFormularioGerenciadorNovo = new ResponsavelConteudoFormularioGerenciadorNovo(Convert.ToInt32(DocumentoSelecionado.NumeroSequencialDocumento));
            responsavelConteudoFormularioGerenciadorNovo.ExportarXml(caminhoTemporarios);

            var obrigacaoGerenciador = new ObrigacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            obrigacaoGerenciador.ExportarXml(caminhoTemporarios);




            
            var informacoesFinanceirasGerenciador = new InformacoesFinanceirasGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            informacoesFinanceirasGerenciador.ExportarXml(caminhoTemporarios);

            var infoFinPrincipaisGerenciador = new InfoFinSelGerenciador(DocumentoSelecionado);
            infoFinPrincipaisGerenciador.ExportarXml(caminhoTemporarios);

            NivelEndividamentoEmissorGerenciador nivelEndividamentoEmissorGerenciador = new NivelEndividamentoEmissorGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            nivelEndividamentoEmissorGerenciador.ExportarXml(caminhoTemporarios);

            NegociacaoValoresImobiliariosGerenciador negociacaoValoresImobiliariosGerenciador = new NegociacaoValoresImobiliariosGerenciador(DocumentoSelecionado);
            negociacaoValoresImobiliariosGerenciador.ExportarXml(caminhoTemporarios);

            TransacaoComParteRelacionadaNovoGerenciador transacaoComParteRelacionadaNovoGerenciador = new TransacaoComParteRelacionadaNovoGerenciador(Convert.ToInt32(DocumentoSelecionado.NumeroSequencialDocumento));
            transacaoComParteRelacionadaNovoGerenciador.ExportarXml(caminhoTemporarios);

            CotacaoValoresMobiliariosNovoGerenciador cotacaoValoresMobiliariosGerenciador = new CotacaoValoresMobiliariosNovoGerenciador(DocumentoSelecionado);
            cotacaoValoresMobiliariosGerenciador.ExportarXml(caminhoTemporarios);

            DireitoClasseEspecieAcaoNovoGerenciador direitosClasseEspecieAcaoGerenciador = new DireitoClasseEspecieAcaoNovoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            direitosClasseEspecieAcaoGerenciador.ExportarXml(caminhoTemporarios);

            // The version number picks the manager for other issued securities. For example,
            // version 3 uses OutrosValoresMobiliariosEmitidosGerenciador, while versions 2 and
            // below use the 2016 manager. Only one of the two writes its XML.
            if (DocumentoSelecionado.NumeroVersaoGrupoQuadroCampo > 2)
            {
                OutrosValoresMobiliariosEmitidosGerenciador outroValorMobiliarioEmitidoGerenciador = new OutrosValoresMobiliariosEmitidosGerenciador(DocumentoSelecionado);
                outroValorMobiliarioEmitidoGerenciador.ExportarXml(caminhoTemporarios);
            }
            else
            {
                OutrosValoresMobiliariosEmitidos2016Gerenciador outroValorMobiliarioEmitidoGerenciador = new OutrosValoresMobiliariosEmitidos2016Gerenciador(DocumentoSelecionado);
                outroValorMobiliarioEmitidoGerenciador.ExportarXml(caminhoTemporarios);
            }
            NumeroTitularesValoresMobiliariosGerenciador numeroTitularesValorMobiliarioGerenciador = new NumeroTitularesValoresMobiliariosGerenciador(DocumentoSelecionado);
            numeroTitularesValorMobiliarioGerenciador.ExportarXml(caminhoTemporarios);

            TitulosEmitidosNoExteriorGerenciador titulosEmitidosNoExteriorGerenciador = new TitulosEmitidosNoExteriorGerenciador(DocumentoSelecionado);
            titulosEmitidosNoExteriorGerenciador.ExportarXml(caminhoTemporarios);

            NegociacaoMercadosEstrangeirosGerenciador negociacaoMercadosEstrangeirosGerenciador = new NegociacaoMercadosEstrangeirosGerenciador(DocumentoSelecionado);
            negociacaoMercadosEstrangeirosGerenciador.ExportarXml(caminhoTemporarios);



            MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador movimentacaoValorMobiliarioTesourariaGerenciador = new MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            movimentacaoValorMobiliarioTesourariaGerenciador.ExportarXml(caminhoTemporarios);

            PlanoRecompraGerenciador planoRecompraGerenciador = new PlanoRecompraGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            planoRecompraGerenciador.ExportarXml(caminhoTemporarios);

            ValorMobiliarioMantidoTesourariaGerenciador valorMobiliarioTesourariaGerenciador = new ValorMobiliarioMantidoTesourariaGerenciador(DocumentoSelecionado);
            valorMobiliarioTesourariaGerenciador.ExportarXml(caminhoTemporarios);

            JustificativaFaltaInformacaoGerenciador justificativaFaltaInformacaoGerenciador = new JustificativaFaltaInformacaoGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            justificativaFaltaInformacaoGerenciador.ExportarXml(caminhoTemporarios);


            ResponsavelEsclarecimentoDuvidasGerenciador responsavelEsclarecimentoDuvidasGerenciador = new ResponsavelEsclarecimentoDuvidasGerenciador(DocumentoSelecionado.NumeroSequencialDocumento);
            responsavelEsclarecimentoDuvidasGerenciador.ExportarXml(caminhoTemporarios);

            #region 7) Anexos
            /* Exporta os anexos 
             * */
            Exportar_Anexos(arquivo_referencia_valido, caminhoTemporarios);
            #endregion
            // The archive path sits inside the same temporary folder that holds the XML files
            // being packed.
            arquivo = Path.Combine(caminhoTemporarios, nomeSugeridoArquivo);
           
            //ZIPando
            Compactador.Compactar(arquivo, caminhoTemporarios, true, "xml");
            //deleta todos os xml que estão no diretorio
            foreach (string file in Directory.GetFiles(caminhoTemporarios, "*.xml"))
            {
                // Only files that match *.xml are deleted, so other files in the folder stay,
                // including the archive unless its name ends in .xml.
                File.Delete(file);
            }
        }
        #endregion

        #region Métodos privados

        /// <summary>
        /// Shows the settings dialog modally over this form. Only an OK result turns off the
        /// opening of the start screen and reruns the tree's load handler with the same event
        /// arguments. Any other result changes nothing.
        /// </summary>
        private void CarregarFormularioConfiguracao(EventArgs e)
        {
            FormularioConfiguracoes formularioConfiguracao = new FormularioConfiguracoes();
            if (formularioConfiguracao.ShowDialog(this) == DialogResult.OK)
            {
                abrirTelaInicial = false;
                //recarrega a tabela
                formularioMdiArvoreGrupoQuadroCampoSubCampo_Load(this, e);
            }
        }

        #region Métdos para validar se a connecctionstring esta correta
        /// <summary>
        /// Checks the values, not the keys, of every appSettings entry and stops at the first one
        /// that contains the given text. The check uses string.Contains, so the match is
        /// case-sensitive. With no settings, or no match, it returns false.
        /// </summary>
        public bool IsContainsValue(string find)
        {
            bool isContains = false;

            foreach (string key in System.Configuration.ConfigurationManager.AppSettings.AllKeys)
            {
                string value = System.Configuration.ConfigurationManager.AppSettings[key].ToString();
                if (value.Contains(find))
                {
                    isContains = true;
                    break;
                }
            }
            return isContains;
        }
        #endregion
        #endregion

        #region Eventos doo formulario


        private void btnNovo_Click(object sender, EventArgs e)
        {
            // All four selected objects are replaced with new empty instances before the
            // connection test, so they are reset even when no form opens.
            DocumentoSelecionado = new Documento();
            SerieEmissaoValorMobiliarioSelecionado = new SerieEmissaoValorMobiliario();
            ValorMobiliarioSecuritizadoraSelecionado = new ValorMobiliarioSecuritizadora();
            EmissaoValorMobiliarioSelecionado = new EmissaoValorMobiliario();
            //Teste para verificar se a tela abre com o webservice fora do ar, se não fica abrindo manadando exceptiom direto
            if (FormularioMetroBase.TestarConexao())
            {
                int verifica = 0;
                // verifica becomes 1 only when some setting value contains "RegistroDocumento".
                if (IsContainsValue("RegistroDocumento"))
                { verifica = 1; }
                else { verifica = 0; }

                if (verifica == 1)
                {
                    // When such a setting exists, the periodic and eventual information form opens
                    // in place of the plain document form. Both use the translated NOVO_FORMULARIO
                    // text as their title.
                    AbrirFormulario("FormularioInformacoesPeriodicasEventuais", "FormularioInformacoesPeriodicasEventuais", LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral);
                }
                else
                {
                    AbrirFormulario("FormularioDocumento", "FormularioDocumento", LiteralTraduzida("NOVO_FORMULARIO").DescricaoLiteral);
                }
            }
            else
            {
                // If the connection test fails, no form is opened and FecharFormulario is set
                // instead.
                FecharFormulario = true;
            }
        }
        /// <summary>
        /// Stores the registration number held in the clicked control's Tag, which the issuer menu
        /// handlers then read. A control with a null Tag leaves the previous selection unchanged.
        /// </summary>
        private void pnlHeaderNORROVIO_Click(object sender, EventArgs e)
        {
            if (((Control)sender).Tag != null)
            {
                _numeroSequencialNORROVIOSelected = Convert.ToInt32(((Control)sender).Tag);
            }
        }

        private void mnuManutencaoEmissor_Click(object sender, EventArgs e)
        {
            // Nothing opens until a header panel has set a number above zero. The form itself is
            // opened with the registration number of the document's company, not with the stored
            // number.
            if (_numeroSequencialNORROVIOSelected > 0)
            {
                AbrirFormulario("FormularioCompanhia", "FormularioCompanhia", Properties.Resources.MNU_EDITAR_EMISSOR, ((RegistroNorrovio)DocumentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
            }
        }
        private void mnuManutencaoPessoa_Click(object sender, EventArgs e)
        {
            // Unlike the issuer menu, this opens without checking for a picked registration and
            // reads the company of the selected document directly, so that document must have a
            // company that is a RegistroNorrovio.
            AbrirFormulario("FormularioCadastroPessoa", "FormularioCadastroPessoa", Properties.Resources.MNU_EDITAR_EMISSOR, ((RegistroNorrovio)DocumentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio);

        }





        /// <summary>
        /// Like the issuer menu, this needs a number above zero from a header click, and it reads
        /// the document's company as a RegistroNorrovio.
        /// </summary>
        private void toolStripEditarCompanhia_Click(object sender, EventArgs e)
        {
            if (_numeroSequencialNORROVIOSelected > 0)
            {
                // Only an unsaved document (sequence 0) takes the picked number. For example,
                // picking 57 on a new document sets its company number to 57 and opens the form
                // for 57, while a saved document keeps its company's own number.
                if (DocumentoSelecionado.NumeroSequencialDocumento == 0)
                    ((RegistroNorrovio)DocumentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio = _numeroSequencialNORROVIOSelected;
                AbrirFormulario("FormularioCompanhia", "FormularioCompanhia", Properties.Resources.MNU_EDITAR_EMISSOR, ((RegistroNorrovio)DocumentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
            }
        }
        private void toolStripManutencaoBase_Click(object sender, EventArgs e)
        {
            // The base maintenance item only calls the document count update, passing true.
            AtualizaQuantidadeDocumentos(true);
        }

        #endregion

        /// <summary>
        /// Designer components are released only when disposing is true and they were created. The
        /// base Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
