/*
 * Saves the document open in this form when its Save button is clicked, then closes the form
 * unless an error occurred or the import button had to be revealed. The handler first leaves if
 * nothing changed. A DFP dated 2016 or later is switched to IAN. When the config flag is on, the
 * document's type, date, version and company are sent for web error checking, and the result
 * dialog can cancel the save. It then records a typed reapresentation reason and asks DFP and ITR
 * filers to confirm currency scale. After Salvar it may rebuild exercise 1's data, then refreshes
 * the MDI parent's selection and tree. A second handler runs the same steps but checks errors
 * after saving and never blocks it.
 */
namespace Torvazo.Formularios.Apresentacao.Formularios
{
    #region Usings
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;
    using Controles = Torvazo.Formularios.Apresentacao.Controles;
    using Entidades = Torvazo.Formularios.Entidades;
    using Excecoes = Torvazo.Formularios.Excecoes;
    using Gerenciador = Torvazo.Formularios.Gerenciador;
    using Negocios = Torvazo.Formularios.Negocios;
    using Utilidades = Torvazo.Formularios.Utilidades;
    using MetroFramework;
    using Torvazo.Formularios.Excecoes;
    using System.Configuration;
    #endregion

    public partial class FormularioDocumento : FormularioBase, Interface.IFormulario
    {
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // Filled only by the web check's out parameter and handed to the validation dialog; it
            // is separate from the _numeroSequencialDocumento field used after saving.
            long numeroSequencialDocumento = 0;
            // When this ends true, the finally block leaves the form open instead of closing it.
            Boolean erroDepois = false;
            //Não há alterações a salvar
            if (HouveAlteracao == false)
            {
                return;
            }
            Boolean podeSalvar = true;

            // From here on, later code that reads the document type sees IAN for a DFP dated 2016
            // or later. That includes the web check and the currency-scale question, so such
            // documents skip that question.
            if (this._documentoGerenciador.RetornarTipoDocumento() == (int)Entidades.TipoDocumento.DFP && this._documentoGerenciador.RetornarDataReferencia().Year >= 2016)
            {
                //Alterando as DFPs de 2016 para diante
                this._documentoGerenciador.AtribuirTipoDocumento((int)Entidades.TipoDocumento.IAN);
                //Utilizado essa ação para caso sejá força a troca de DT Refer e Salvar
                if (mtxtReferencia.Text.Contains("/"))
                {
                    // This runs outside any try, so a part that is not a number makes int.Parse
                    // throw out of the handler. If the text has only one part, reading dt[1]
                    // throws the same way.
                    String[] dt = mtxtReferencia.Text.Split('/');
                    // The type reverts to DFP if either of the first two parts is below 2016. For
                    // example, "2015/2017" gives 2015 < 2016, so the type goes back to DFP.
                    if (int.Parse(dt[0].ToString()) < 2016 || int.Parse(dt[1].ToString()) < 2016)
                    {
                        this._documentoGerenciador.AtribuirTipoDocumento((int)Entidades.TipoDocumento.DFP);
                    }
                }
            }
            try
            {
                // Verification runs only when the key exists and equals exactly "1". A missing key
                // or any other value, such as "true", skips straight to the save.
                if (ConfigurationManager.AppSettings["VerificarErrosWeb"] != null && ConfigurationManager.AppSettings["VerificarErrosWeb"].ToString() == "1")
                {
                    //Instanciando o documento temporário que será utilizado para 
                    //realizar a verificação de erros realizada antes da validação
                    Entidades.Documento documentoVerificacao = new Entidades.Documento();
                    // Only type, reference date, version and company are copied onto the temporary
                    // document, so the web check sees the form's header values, not its unsaved
                    // content.
                    documentoVerificacao.CodigoTipoDocumento = this._documentoGerenciador.RetornarTipoDocumento();
                    documentoVerificacao.DataReferenciaDocumento = this._documentoGerenciador.RetornarDataReferencia();
                    documentoVerificacao.NumeroVersaoDocumento = this._documentoGerenciador.RetornarVersaoDocumento();

                    Gerenciador.CompanhiaAbertaGerenciador companhiaAbertaGerenciador = new Gerenciador.CompanhiaAbertaGerenciador();
                    documentoVerificacao.CompanhiaAberta = companhiaAbertaGerenciador.SelecionarCompanhia(this._numeroSequencialRegistroNorrovio);

                    //Criando o geraenciador que irá realizar a validação do documento selecionado
                    Gerenciador.VerificarErrosNovoGerenciador gerenciadorDocumentoVerificacao = new Gerenciador.VerificarErrosNovoGerenciador();

                    // The company combo's validation handler is run before the company lookup
                    // result is checked.
                    this.cmbEmpresas_Validated(this.cmbEmpresas, EventArgs.Empty);
                    // No company found for _numeroSequencialRegistroNorrovio blocks the save. No
                    // message is shown here, and the form stays open.
                    if (documentoVerificacao.CompanhiaAberta == null)
                    {
                        podeSalvar = false;
                    }
                    else
                    {
                        // An empty array means the web check found nothing, and saving goes ahead
                        // without showing a dialog.
                        TreeNode[] mensagensErros = gerenciadorDocumentoVerificacao.VerificarWeb(documentoVerificacao, out numeroSequencialDocumento);

                        if (mensagensErros.Length > 0)
                        {
                            FormularioValidacaoDocumentoCriado FormularioValidacaoDocumentoCriado = new FormularioValidacaoDocumentoCriado(mensagensErros, numeroSequencialDocumento);

                            DialogResult result = FormularioValidacaoDocumentoCriado.ShowDialog();

                            // OK lets the save continue. Every other result reloads the tree for
                            // this company, tells the parent not to ask about saving, and closes
                            // this form.
                            if(result != DialogResult.OK)
                            {
                                // Recarrega a árvore apenas para esta companhia
                                ((FormularioMdi)MdiParent).LoadTreeView(this._numeroSequencialRegistroNorrovio);

                                // With Cancel, podeSalvar stays false, so after the catch the
                                // handler returns at the podeSalvar check without saving.
                                if (result == DialogResult.Cancel)
                                {
                                    podeSalvar = false;
                                    ((FormularioMdi)MdiParent).PerguntarSalvarTela = false;
                                    Close();
                                }
                                else
                                {
                                    // Any result other than OK or Cancel also clears
                                    // HouveAlteracao before Close and returns at once.
                                    podeSalvar = false;
                                    // HouveAlteracao is cleared here, where the Cancel branch
                                    // leaves it untouched.
                                    HouveAlteracao = false;    
                                    ((FormularioMdi)MdiParent).PerguntarSalvarTela = false;
                                    Close();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Falhas na verificação web não impedem o salvamento
            }

            // This also covers an exception thrown after podeSalvar was set to false, because the
            // empty catch above swallows it and keeps that value.
            if (podeSalvar == false)
            {
                return;
            }


            // For a version above 1 with no reapresentation reason stored yet, text typed in the
            // reason box is pushed through the grid's save handler first. That way it is counted
            // when the document is saved.
            if (this._documentoGerenciador.RetornarVersaoDocumento() > 1)
            {
                if (this._motivosReapresentacaoDocumento.Count <= 0)
                {
                    if (!string.IsNullOrEmpty(this.txtMotivoReapresentacao.Text))
                    {
                        this.dgvMotivosReapresentacoes_BotaoSalvarClick(this.dgvMotivosReapresentacoes, EventArgs.Empty);
                    }
                }
            }

            // Any answer other than Yes aborts before the try block. The finally block does not
            // run, so the form stays open and _estaVerificando is untouched.
            if (_documentoGerenciador.RetornarTipoDocumento() == (int)Entidades.TipoDocumento.DFP || _documentoGerenciador.RetornarTipoDocumento() == (int)Entidades.TipoDocumento.ITR)
            {
                if (Controles.ExibirMensagens.PerguntaSimNao(MdiParent, "", LiteralTraduzida("CONFIRMAR_ESCALA_MOEDA").DescricaoCompletaLiteral, false) != DialogResult.Yes)
                {
                    return;
                }
            }

            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                // Salvar runs first, so the cleanup below works on the sequence number it leaves
                // in _numeroSequencialDocumento. A zero there skips the cleanup.
                this.Salvar();
                if ((this._excluirInformacaoContabil == true) && (this._numeroSequencialDocumento != 0))
                {
                    // Converting the long through int.Parse throws OverflowException above
                    // int.MaxValue. The catch below reports it as a save error.
                    Gerenciador.DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilGerenciador = new Torvazo.Formularios.Gerenciador.DataUltimaInformacaoContabilGerenciador(int.Parse(this._numeroSequencialDocumento.ToString()), 1);
                    dataUltimaInformacaoContabilGerenciador.DeletarInformacaoContabil(this._numeroSequencialDocumento, 1);

                    Gerenciador.DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new Torvazo.Formularios.Gerenciador.DatasExerciciosSociaisGerenciador(int.Parse(this._numeroSequencialDocumento.ToString()));
                    Entidades.DatasExerciciosSociais datasExerciciosSociaisAux = new Entidades.DatasExerciciosSociais();
                    datasExerciciosSociaisAux.NumeroExercicioSocial = 1;
                    // The current exercise's start and end dates are read before DeletarExSocial
                    // removes exercise 1. They are then saved back as exercise 1, so the order of
                    // these calls matters.
                    datasExerciciosSociaisAux.DtInicioExercicio = datasExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso();
                    datasExerciciosSociaisAux.DtFimExercicio = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso();
                    datasExerciciosSociaisGerenciador.DeletarExSocial(this._numeroSequencialDocumento, 1);
                    datasExerciciosSociaisGerenciador.Salvar(datasExerciciosSociaisAux, this._numeroSequencialDocumento);

                    Gerenciador.InfoFinSelGerenciador infoFinSelGerenciador = new Gerenciador.InfoFinSelGerenciador();
                    infoFinSelGerenciador.Excluir(this._numeroSequencialDocumento, 1);
                }
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
           
                // The success message is built from the literal "Documento" plus the translated
                // SALVO_SUCESSO text.
                Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, "Documento" + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
               
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                ((FormularioMdi)MdiParent).DocumentoSelecionado = _documentoGerenciador.Selecionar(this._numeroSequencialDocumento);
                ((FormularioMdi)MdiParent).LoadTreeView();
                this._estaVerificando = false;
                // If a DFP or ITR form still hides the import button, the button is shown and
                // erroDepois is set. The save succeeded, but the form then stays open with the
                // button available.
                if (!btnImportacaoArquivoItrDfp.Visible && (this._codigoTipoDocumento == (int)Entidades.TipoDocumento.DFP || this._codigoTipoDocumento == (int)Entidades.TipoDocumento.ITR))
                {
                    this.btnImportacaoArquivoItrDfp.Visible = true;
                    erroDepois = true;
                }
            }             
            catch (Exception ex)
            {
                // The error text is looked up as a translation keyed by the exception message, and
                // the form stays open for another attempt.
                erroDepois = true;
                Controles.ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                // _estaVerificando is reset whether or not the save failed.
                this._estaVerificando = false;
                if (erroDepois == false)
                 Close();
            }
        }


        /// <summary>
        /// Same save flow, but without the DFP-to-IAN switch or podeSalvar. Error checking runs
        /// after the save, and the dialog's result is ignored, so the save always stands.
        /// </summary>
        private void btnSalvar_ClickOLD(object sender, EventArgs e)
        {
            // Zerando o número sequencial
            long numeroSequencialDocumento = 0;
            Boolean erroDepois = false;

            //Não há alterações a salvar
            if (HouveAlteracao == false)
            {
                // Nothing changed, so the handler leaves without saving or closing.
                return;
            }

            // A typed reapresentation reason is committed through the grid handler before saving,
            // as in the handler above.
            if (this._documentoGerenciador.RetornarVersaoDocumento() > 1)
            {
                if (this._motivosReapresentacaoDocumento.Count <= 0)
                {
                    if (!string.IsNullOrEmpty(this.txtMotivoReapresentacao.Text))
                    {
                        this.dgvMotivosReapresentacoes_BotaoSalvarClick(this.dgvMotivosReapresentacoes, EventArgs.Empty);
                    }
                }
            }

            // A DFP or ITR is saved only after the user answers Yes to the currency-scale
            // question. Any other answer leaves without closing.
            if (_documentoGerenciador.RetornarTipoDocumento() == (int)Entidades.TipoDocumento.DFP || _documentoGerenciador.RetornarTipoDocumento() == (int)Entidades.TipoDocumento.ITR)
            {
                if (Controles.ExibirMensagens.PerguntaSimNao(MdiParent, "", LiteralTraduzida("CONFIRMAR_ESCALA_MOEDA").DescricaoCompletaLiteral, false) != DialogResult.Yes)
                {
                    return;
                }
            }

            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                // Salvar runs before the web check here, so the check looks at the document as
                // already stored.
                this.Salvar();
                // This block matches the cleanup above: it removes exercise 1's accounting data
                // and rewrites its dates from the current exercise.
                if ((this._excluirInformacaoContabil == true) && (this._numeroSequencialDocumento != 0))
                {
                    Gerenciador.DataUltimaInformacaoContabilGerenciador dataUltimaInformacaoContabilGerenciador = new Torvazo.Formularios.Gerenciador.DataUltimaInformacaoContabilGerenciador(int.Parse(this._numeroSequencialDocumento.ToString()), 1);
                    dataUltimaInformacaoContabilGerenciador.DeletarInformacaoContabil(this._numeroSequencialDocumento, 1);

                    Gerenciador.DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new Torvazo.Formularios.Gerenciador.DatasExerciciosSociaisGerenciador(int.Parse(this._numeroSequencialDocumento.ToString()));
                    Entidades.DatasExerciciosSociais datasExerciciosSociaisAux = new Entidades.DatasExerciciosSociais();
                    datasExerciciosSociaisAux.NumeroExercicioSocial = 1;
                    datasExerciciosSociaisAux.DtInicioExercicio = datasExerciciosSociaisGerenciador.RetornarDataInicioExSoEmCurso();
                    datasExerciciosSociaisAux.DtFimExercicio = datasExerciciosSociaisGerenciador.RetornarDataTerminoExSoEmCurso();
                    datasExerciciosSociaisGerenciador.DeletarExSocial(this._numeroSequencialDocumento, 1);
                    datasExerciciosSociaisGerenciador.Salvar(datasExerciciosSociaisAux, this._numeroSequencialDocumento);

                    Gerenciador.InfoFinSelGerenciador infoFinSelGerenciador = new Gerenciador.InfoFinSelGerenciador();
                    infoFinSelGerenciador.Excluir(this._numeroSequencialDocumento, 1);
                }
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                #region mepreciza
                // Verificação de erros via web, quando habilitada
                try
                {                    
                    // Any exception inside this inner try is swallowed, so a verification failure
                    // still reaches the success message.
                    if (ConfigurationManager.AppSettings["VerificarErrosWeb"] != null && ConfigurationManager.AppSettings["VerificarErrosWeb"].ToString() == "1")
                    {
                        //Instanciando o documento temporário que será utilizado para 
                        //realizar a verificação de erros realizada antes da validação
                        Entidades.Documento documentoVerificacao = new Entidades.Documento();
                        documentoVerificacao.CodigoTipoDocumento = this._documentoGerenciador.RetornarTipoDocumento();
                        documentoVerificacao.DataReferenciaDocumento = this._documentoGerenciador.RetornarDataReferencia();
                        documentoVerificacao.NumeroVersaoDocumento = this._documentoGerenciador.RetornarVersaoDocumento();

                        Gerenciador.CompanhiaAbertaGerenciador companhiaAbertaGerenciador = new Gerenciador.CompanhiaAbertaGerenciador();
                        documentoVerificacao.CompanhiaAberta = companhiaAbertaGerenciador.SelecionarCompanhia(this._numeroSequencialRegistroNorrovio);

                        //Criando o geraenciador que irá realizar a validação do documento selecionado
                        Gerenciador.VerificarErrosNovoGerenciador gerenciadorDocumentoVerificacao = new Gerenciador.VerificarErrosNovoGerenciador();
                        // The number returned through the out parameter is used only to open the
                        // validation dialog.
                        TreeNode[] mensagensErros = gerenciadorDocumentoVerificacao.VerificarWeb(documentoVerificacao, out numeroSequencialDocumento);

                        if (mensagensErros.Length > 0)
                        {
                            FormularioValidacaoDocumentoCriado FormularioValidacaoDocumentoCriado = new FormularioValidacaoDocumentoCriado(mensagensErros, numeroSequencialDocumento);
                            // The dialog is shown for information only. Its result is not read,
                            // and saving has already happened.
                            FormularioValidacaoDocumentoCriado.ShowDialog();
                        }
                    }
                }
                catch
                {
                    // Falhas na verificação web não impedem o salvamento
                }

                #endregion

                // Success is reported even when the web check found errors.
                Controles.ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, "Documento" + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                ((FormularioMdi)MdiParent).DocumentoSelecionado = _documentoGerenciador.Selecionar(this._numeroSequencialDocumento);
                ((FormularioMdi)MdiParent).LoadTreeView();
                // _estaVerificando is reset only on success here, since this finally block does
                // not touch it.
                this._estaVerificando = false;
            }
            catch (Exception ex)
            {
                erroDepois = true;
                // On failure erroDepois stays true, so the form is left open after the error
                // message.
                Controles.ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                // The form closes after a successful save. After an error it stays open.
                if (erroDepois == false)
                    Close();
            }

           
        }
    }
}
