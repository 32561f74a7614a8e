/*
 * Implements the save, clear and content-reuse actions of the document form, plus two event
 * handlers. Salvar drives the work. It checks that a new version keeps the previous version's
 * fiscal-year dates, and deletes financial columns and periods the user has unselected or left
 * blank. It then saves the document header through _documentoGerenciador and saves type-specific
 * data: reference, fiscal-year and accounting-date managers for cadastral and reference forms, or
 * the financial-statement and period managers for quarterly and annual forms. It may then copy
 * content from an earlier document into the one just saved. HouveAlteracao and the reuse methods
 * forward to the shared _documentoGerenciador.
 */
using System;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using System.Drawing;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        #region Public Métodos
        /// <summary>
        /// Runs its steps in a fixed order. Validation and deletions use the document number held
        /// before saving, the header save produces the number, and the type-specific saves and the
        /// reuse step read it back from _documentoGerenciador. Any exception, including the
        /// date-mismatch ones thrown here, stops the remaining steps and reaches the caller. Steps
        /// already completed are not undone in this method.
        /// </summary>
        public void Salvar()
        {
            // Both codes stay "0" unless a checked node in trvDemonstrativoModalidade supplies its
            // Name. "0" later means that column is not selected, both for the deletion checks and
            // for TratarDocumentoFormularioItrDfp.
            string CodigoIndividual = "0";
            string CodigoConsolidado = "0";

            try
            {

                #region Validações novas do documento

                // Only when creating a new version: each fiscal-year date on screen must equal the
                // one stored for the previous version, otherwise saving stops before anything is
                // deleted or written.
                if (_novaVersaoDocumento)
                {
                    // The manager is built for the previous version's number and disposed when the
                    // block ends. Convert.ToInt32 means that number must fit in an int.
                    using (DatasExerciciosSociaisGerenciador gerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_numeroSequencialDocumentoAnterior)))
                    {
                        DateTime dataInicioExSo = DateTime.MinValue;
                        DateTime dataTerminoExSo = DateTime.MinValue;

                        // Loads the stored dates; the Retornar getters below are read only after
                        // this call.
                        gerenciador.ListarDatas();

                        // An empty field becomes DateTime.MinValue, so an empty field matches only
                        // a stored date that is also MinValue. For the year in course only the end
                        // date is compared.
                        dataTerminoExSo = string.IsNullOrEmpty(mtxtDataTerminoExSoEmCurso.DataFormatoUniversal) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataTerminoExSoEmCurso.DataFormatoUniversal);

                        if (dataTerminoExSo != gerenciador.RetornarDataTerminoExSoEmCurso())
                            throw new Exception("Todas as datas do exercício social devem ser iguais as informadas na versão anterior do documento");

                        // The last, penultimate and antepenultimate years each compare both start
                        // and end; a difference in either throws the same message.
                        dataInicioExSo = string.IsNullOrEmpty(mtxtDataInicioUltimoExSo.DataFormatoUniversal) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataInicioUltimoExSo.DataFormatoUniversal);
                        dataTerminoExSo = string.IsNullOrEmpty(mtxtDataTerminoUltimoExSo.DataFormatoUniversal) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataTerminoUltimoExSo.DataFormatoUniversal);
                        if (dataInicioExSo != gerenciador.RetornarDataInicioExSoUltimo() || dataTerminoExSo != gerenciador.RetornarDataTerminoExSoUltimo())
                            throw new Exception("Todas as datas do exercício social devem ser iguais as informadas na versão anterior do documento");

                        dataInicioExSo = string.IsNullOrEmpty(mtxtDataInicioPenultimoExSo.DataFormatoUniversal) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataInicioPenultimoExSo.DataFormatoUniversal);
                        dataTerminoExSo = string.IsNullOrEmpty(mtxtDataTerminoPenultimoExSo.DataFormatoUniversal) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataTerminoPenultimoExSo.DataFormatoUniversal);

                        if (dataInicioExSo != gerenciador.RetornarDataInicioExSoPenultimo() || dataTerminoExSo != gerenciador.RetornarDataTerminoExSoPenultimo())
                            throw new Exception("Todas as datas do exercício social devem ser iguais as informadas na versão anterior do documento");

                        dataInicioExSo = string.IsNullOrEmpty(mtxtDataInicioAntePenultimoExSo.DataFormatoUniversal) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataInicioAntePenultimoExSo.DataFormatoUniversal);
                        dataTerminoExSo = string.IsNullOrEmpty(mtxtDataTerminoAntePenultimoExSo.DataFormatoUniversal) ? DateTime.MinValue : Convert.ToDateTime(mtxtDataTerminoAntePenultimoExSo.DataFormatoUniversal);

                        if (dataInicioExSo != gerenciador.RetornarDataInicioExSoAntePenultimo() || dataTerminoExSo != gerenciador.RetornarDataTerminoExSoAntePenultimo())
                            throw new Exception("Todas as datas do exercício social devem ser iguais as informadas na versão anterior do documento");
                    }
                }

                #endregion

                #region Excluir Bens de Capital

                // Deletions apply only to a document that already has a number; a first save skips
                // straight to the tree scan and header save.
                if (_numeroSequencialDocumento > 0)
                {
                    Torvazo.Formularios.Gerenciador.FormularioDemonstracaoFinanceiraGerenciador informacaoFinanceiroGerenciador = new Gerenciador.FormularioDemonstracaoFinanceiraGerenciador(_numeroSequencialDocumento);
                    Torvazo.Formularios.Entidades.FormularioDemonstracaoFinanceira informacaoFinanceiro = new FormularioDemonstracaoFinanceira();
                    // The entity read back holds what is stored now, so the checks below compare
                    // old stored values with the current screen selections.
                    informacaoFinanceiro = informacaoFinanceiroGerenciador.RetornarEntidadePreenchida();

                    // Changing the company type discards all financial data of the document: an
                    // empty column code and zero indexes are passed to both delete calls. The cast
                    // requires cmbTipoEmpresa.SelectedValue to hold a DetalheDominio.
                    if (informacaoFinanceiro.Documento.CompanhiaAberta.TipoEmpresa != Convert.ToInt32(((DetalheDominio)cmbTipoEmpresa.SelectedValue).Dominio.CodigoOpcao))
                    {
                        InfoFinaDFinGerenciador infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();

                        infoFinaDFinGerenciador.ExcluirDadosColuna(_numeroSequencialDocumento, string.Empty, 0);

                        infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();

                        infoFinaDFinGerenciador.Excluir(_numeroSequencialDocumento, 0, 0, 0, 0);
                    }
                    else
                    {
                        int contador = 0;
                        TreeNode itemCheck;

                        // The node at index 1 feeds the consolidated code and any other checked
                        // node feeds the individual code; if several non-1 nodes are checked, the
                        // last one wins. Example: nodes 0 and 1 checked with names "10" and "20"
                        // give individual "10" and consolidated "20".
                        for (contador = 0; contador < trvDemonstrativoModalidade.Nodes.Count; contador++)
                        {
                            if (trvDemonstrativoModalidade.Nodes[contador].Checked)
                            {
                                itemCheck = trvDemonstrativoModalidade.Nodes[contador];
                                if (contador == 1)
                                    CodigoConsolidado = itemCheck.Name;
                                else CodigoIndividual = itemCheck.Name;
                            }

                        }

                        // If VerificarCampos throws, the column deletions below do not run.
                        VerificarCampos();

                        // A stored individual criterion (code 1) whose node is now unchecked
                        // triggers both delete calls for the individual code. Convert.ToInt32
                        // needs the node Name to be numeric. GetHashCode on these int-based enum
                        // members yields their underlying value, which is the code passed on.
                        if (informacaoFinanceiro.CodigoTipoCriterioElaboracao == 1 && Convert.ToInt32(CodigoIndividual) == 0)
                        {

                            InfoFinaDFinGerenciador infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();

                            infoFinaDFinGerenciador.ExcluirDadosColuna(_numeroSequencialDocumento, TipoInformacaoFinanceira.CodigoIndividual.GetHashCode().ToString(), 0);

                            infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();

                            infoFinaDFinGerenciador.Excluir(_numeroSequencialDocumento, TipoInformacaoFinanceira.CodigoIndividual.GetHashCode(), 0, 0, 0);
                        }

                        // Same rule for the consolidated column, driven by the stored
                        // demonstrative type.
                        if (informacaoFinanceiro.CodigoTipoDemonstrativo == 1 && Convert.ToInt32(CodigoConsolidado) == 0)
                        {

                            InfoFinaDFinGerenciador infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();

                            infoFinaDFinGerenciador.ExcluirDadosColuna(_numeroSequencialDocumento, TipoInformacaoFinanceira.CodigoConsolidado.GetHashCode().ToString(), 0);

                            infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();

                            infoFinaDFinGerenciador.Excluir(_numeroSequencialDocumento, TipoInformacaoFinanceira.CodigoConsolidado.GetHashCode(), 0, 0, 0);
                        }
                    }

                    #region Excluir bemCapital
                    Documento documento = new Documento();
                    // Re-reads the stored document to learn its type; the on-screen type combo is
                    // not consulted in this block.
                    documento = _documentoGerenciador.Selecionar(_numeroSequencialDocumento);

                    PeriodoDemonstracaoFinanceira periodo = new PeriodoDemonstracaoFinanceira();
                    // Quarterly form: the previous-previous quarter period may exist while its
                    // start date field is blank once '/', '_' and spaces are removed. In that case
                    // all three quarter columns and periods are deleted together, not just the
                    // blank one. Example: an unfilled mask '__/__/____' strips to empty and
                    // triggers it.
                    if (documento.CodigoTipoDocumento == (int)TipoDocumentos.FormularioTrimestral)
                    {
                        periodo = _periodoDemonstracaoFinanceiraGerenciador.Selecionar(IndiceTrimestre.AnteriorAnterior.GetHashCode());
                        if (periodo != null)
                        {
                            if (mtxtDataInicioAnteriorItr.Text.ToString().Replace("/", "").Replace("_", "").Trim() == string.Empty)
                            {
                                InfoFinaDFinGerenciador infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();
                                infoFinaDFinGerenciador.ExcluirDadosColuna(_numeroSequencialDocumento, "", IndiceTrimestre.AnteriorAnterior.GetHashCode());
                                infoFinaDFinGerenciador.ExcluirDadosColuna(_numeroSequencialDocumento, "", IndiceTrimestre.Anterior.GetHashCode());
                                infoFinaDFinGerenciador.ExcluirDadosColuna(_numeroSequencialDocumento, "", IndiceTrimestre.Atual.GetHashCode());
                                _periodoDemonstracaoFinanceiraGerenciador.ExcluirPeriodo(_numeroSequencialDocumento, IndiceTrimestre.AnteriorAnterior.GetHashCode());
                                _periodoDemonstracaoFinanceiraGerenciador.ExcluirPeriodo(_numeroSequencialDocumento, IndiceTrimestre.Anterior.GetHashCode());
                                _periodoDemonstracaoFinanceiraGerenciador.ExcluirPeriodo(_numeroSequencialDocumento, IndiceTrimestre.Atual.GetHashCode());
                            }
                        }
                    }
                    else if (documento.CodigoTipoDocumento == (int)TipoDocumentos.FormularioAnual)
                    {
                        // Annual form: the antepenultimate and penultimate periods are checked
                        // independently. Each is deleted with its column only if it exists and its
                        // own start field is blank.
                        periodo = _periodoDemonstracaoFinanceiraGerenciador.Selecionar(TipoPeriodoDFP.Antepenultimo.GetHashCode());

                        if (periodo != null)
                        {
                            if (mtxtDataInicioAntepenultimoDfp.Text.ToString().Replace("/", "").Replace("_", "").Trim() == string.Empty)
                            {
                                InfoFinaDFinGerenciador infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();
                                infoFinaDFinGerenciador.ExcluirDadosColuna(_numeroSequencialDocumento, "", TipoPeriodoDFP.Antepenultimo.GetHashCode());
                                _periodoDemonstracaoFinanceiraGerenciador.ExcluirPeriodo(_numeroSequencialDocumento, TipoPeriodoDFP.Antepenultimo.GetHashCode());
                            }
                        }

                        periodo = _periodoDemonstracaoFinanceiraGerenciador.Selecionar(TipoPeriodoDFP.Penultimo.GetHashCode());

                        if (periodo != null)
                        {
                            if (mtxtDataInicioPenultimoDfp.Text.ToString().Replace("/", "").Replace("_", "").Trim() == string.Empty)
                            {
                                InfoFinaDFinGerenciador infoFinaDFinGerenciador = new InfoFinaDFinGerenciador();
                                infoFinaDFinGerenciador.ExcluirDadosColuna(_numeroSequencialDocumento, "", TipoPeriodoDFP.Penultimo.GetHashCode());
                                _periodoDemonstracaoFinanceiraGerenciador.ExcluirPeriodo(_numeroSequencialDocumento, TipoPeriodoDFP.Penultimo.GetHashCode());
                            }
                        }
                    }
                    #endregion
                }

                #endregion

                // Becomes true only when the header has never been saved; it gates the reuse step
                // at the end.
                bool novoDocumento = false;

                // The tree scan is repeated for quarterly and annual forms because the earlier
                // scan only runs for documents that already have a number and the same company
                // type. On an existing document it simply sets the same values again.
                if (((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == TipoDocumentos.FormularioTrimestral.GetHashCode() ||
                    ((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == TipoDocumentos.FormularioAnual.GetHashCode())
                {
                    int contador = 0;
                    TreeNode itemCheck;

                    for (contador = 0; contador < trvDemonstrativoModalidade.Nodes.Count; contador++)
                    {
                        if (trvDemonstrativoModalidade.Nodes[contador].Checked)
                        {
                            itemCheck = trvDemonstrativoModalidade.Nodes[contador];
                            if (contador == 1)
                                CodigoConsolidado = itemCheck.Name;
                            else CodigoIndividual = itemCheck.Name;
                        }

                    }
                }

                // Runs on every path, before the header is saved.
                VerificarCampos();

                #region Salvar documento

                // Read before the header save assigns a number, so it tells a first save from an
                // update.
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() == 0)
                {
                    novoDocumento = true;
                }

                // The previous-version text must parse as an int, or Convert.ToInt32 throws before
                // anything is saved.
                _documentoGerenciador.AtribuirVersaoAnteriorDocumento(Convert.ToInt32(txtVersaoAnteriorDocumento.Text));

                // Only text exactly 10 characters long after trimming is converted and passed on;
                // shorter or empty text leaves the manager's value unchanged.
                if (!string.IsNullOrEmpty(mtxtDataInicioUltimoExSo.Text) && mtxtDataInicioUltimoExSo.Text.Trim().Length == 10)
                    _documentoGerenciador.AtribuirPrimeiraDataUltimoExerciciosocial(Convert.ToDateTime((mtxtDataInicioUltimoExSo.Text)));

                // The returned key becomes the form's document number for later saves;
                // Convert.ToInt64 requires a numeric result.
                object retorno = _documentoGerenciador.Salvar();

                _numeroSequencialDocumento = Convert.ToInt64(retorno);

                #endregion

                #region Salvar Demais Abas
                // Cadastral and reference forms save three related managers, each first given the
                // document number if it has none.
                if (((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == (int)TipoDocumentos.FormularioCadastral ||
                    ((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == (int)TipoDocumentos.FormularioReferencia)
                {
                    // A missing document, or one without a positive number, is replaced by a new
                    // Documento holding just the saved number.
                    if (_formularioReferenciaGerenciador.RetornarDocumento() == null || _formularioReferenciaGerenciador.RetornarDocumento().NumeroSequencialDocumento <= 0)
                    {
                        Documento documento = new Documento();
                        documento.NumeroSequencialDocumento = _documentoGerenciador.RetornarNumeroSequencialDocumento();
                        _formularioReferenciaGerenciador.AtribuirDocumento(documento);
                    }

                    _formularioReferenciaGerenciador.Salvar();

                    if (_exerciciosSociaisGerenciador.RetornarNumeroSequencialDocumento() <= 0)
                    {
                        _exerciciosSociaisGerenciador.AtribuirNumeroSequencialDocumento(Convert.ToInt32(_documentoGerenciador.RetornarNumeroSequencialDocumento()));
                    }

                    _exerciciosSociaisGerenciador.Salvar();

                    if (_dataUltimaInformacaoContabilGerenciador.RetornarNumeroSequencialDocumento() <= 0)
                    {
                        _dataUltimaInformacaoContabilGerenciador.AtribuirNumeroSequencialDocumento(Convert.ToInt32(_documentoGerenciador.RetornarNumeroSequencialDocumento()));
                    }

                    // The accounting-date record is saved only when a start date has been set;
                    // DateTime.MinValue means none.
                    DateTime dataInicioUltimaInformacao = _dataUltimaInformacaoContabilGerenciador.RetornarDataInicio();
                    if (dataInicioUltimaInformacao != DateTime.MinValue)
                    {
                        _dataUltimaInformacaoContabilGerenciador.Salvar();
                    }

                }
                else if (((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == TipoDocumentos.FormularioTrimestral.GetHashCode() ||
                    ((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == TipoDocumentos.FormularioAnual.GetHashCode())
                {
                    // Quarterly and annual forms pass the saved number and the tree codes on;
                    // other document types save nothing more here.
                    TratarDocumentoFormularioItrDfp(_documentoGerenciador.RetornarNumeroSequencialDocumento(), _documentoGerenciador.RetornarTipoDocumento(), CodigoIndividual, CodigoConsolidado);
                }
                #endregion

                #region Reaproveitar Informacao da Versao Anterior
                // Presentation codes above Original follow the re-submission path, taking content
                // from version minus one of the same type, reference date and registration.
                // Otherwise the original path looks for an earlier document to reuse.
                if (((DetalheDominio)cmbTipoApresentacao.SelectedItem).Dominio.CodigoOpcao > TipoApresentacao.Original.GetHashCode())
                {
                    Documento documentoAnterior = new Documento();
                    Documento documentoAtual = new Documento();

                    long numeroSequencialDocumentoAnterior = 0;
                    long numeroSequencialDocumentoAtual = 0;

                    documentoAtual = _documentoGerenciador.RetornarDocumento();
                    // Example: saving version 3 looks up version 2 with the same type, reference
                    // date and registration number.
                    documentoAnterior = _documentoGerenciador.SelecionarDocumento(documentoAtual.CodigoTipoDocumento, documentoAtual.DataReferenciaDocumento, documentoAtual.NumeroVersaoDocumento - 1, ((RegistroNorrovio)documentoAtual.CompanhiaAberta).NumeroSequencialRegistroNorrovio);

                    // If either lookup returns null, novoDocumento is cleared and nothing is
                    // reused.
                    if (documentoAtual != null && documentoAnterior != null)
                    {
                        numeroSequencialDocumentoAnterior = documentoAnterior.NumeroSequencialDocumento;
                        numeroSequencialDocumentoAtual = documentoAtual.NumeroSequencialDocumento;
                    }
                    else
                    {
                        novoDocumento = false;
                    }

                    // Reuse happens only on the first save of this document, so later saves of the
                    // same document do not repeat the copy.
                    if (novoDocumento)
                    {
                        if (documentoAtual.CodigoTipoDocumento == (int)TipoDocumentos.FormularioCadastral)
                        {
                            ReaproveitarFormularioCadastral(numeroSequencialDocumentoAtual, numeroSequencialDocumentoAnterior);
                        }
                        else if (documentoAtual.CodigoTipoDocumento == (int)TipoDocumentos.FormularioReferencia)
                        {
                            ReaproveitarFormularioReferencia(numeroSequencialDocumentoAtual, numeroSequencialDocumentoAnterior);
                        }
                        else if (documentoAtual.CodigoTipoDocumento == (int)TipoDocumentos.FormularioTrimestral ||
                                 documentoAtual.CodigoTipoDocumento == (int)TipoDocumentos.FormularioAnual ||
                                 documentoAtual.CodigoTipoDocumento == (int)TipoDocumentos.TrimestralProjetoLeiSa)
                        {
                            // ITR/DFP reuse takes its sources from the form's fields rather than
                            // from the previous version found above.
                            ReaproveitarFormularioITRDFP(numeroSequencialDocumentoAtual, _numeroSequencialDocumentoAnteriorITRDFP, _numeroSequencialDocumentoAnoAnteriorITR, _numeroSequencialDocumentoUltimoDFP);
                        }
                        else if (documentoAtual.CodigoTipoDocumento == (int)TipoDocumentos.FormularioSecuritizadora)
                        {
                            ReaproveitarFormularioSecuritizadora(numeroSequencialDocumentoAtual, numeroSequencialDocumentoAnterior);
                        }
                        else if (documentoAtual.CodigoTipoDocumento == (int)TipoDocumentos.FormularioComplemento)
                        {
                            ReaproveitarNovoFormularioReferencia(numeroSequencialDocumentoAtual, numeroSequencialDocumentoAnterior, documentoAnterior.CodigoTipoDocumento);
                        }
                    }
                }
                else
                {
                    Documento documentoSelecionado = new Documento();
                    Documento documentoAnterior = new Documento();

                    documentoSelecionado = _documentoGerenciador.RetornarDocumento();

                    // Cadastral forms look in the previous year: the latest version number for the
                    // reference date minus one year is read, then that version is selected. Other
                    // types take the last version for the same type and registration, given the
                    // current document number.
                    if (documentoSelecionado.CodigoTipoDocumento == (int)TipoDocumentos.FormularioCadastral)
                    {
                        DateTime data = documentoSelecionado.DataReferenciaDocumento;
                        DateTime dataAnoAnterior = data.AddYears(-1);
                        int ultimaVersaoAnoAnterior = _documentoGerenciador.SelecionarVersaoUltimoDocumento(documentoSelecionado.CodigoTipoDocumento, documentoSelecionado.DataReferenciaDocumento.AddYears(-1), ((RegistroNorrovio)documentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                        documentoAnterior = _documentoGerenciador.SelecionarDocumento(documentoSelecionado.CodigoTipoDocumento, dataAnoAnterior, ultimaVersaoAnoAnterior, ((RegistroNorrovio)documentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                    }
                    else
                    {
                        documentoAnterior = _documentoGerenciador.SelecionarUltimaVersao(documentoSelecionado.CodigoTipoDocumento, ((RegistroNorrovio)documentoSelecionado.CompanhiaAberta).NumeroSequencialRegistroNorrovio, documentoSelecionado.NumeroSequencialDocumento);
                    }

                    //Caso ja exista um formulario para esta empresa neste ano procura o ultimo
                    if (documentoAnterior != null)
                    {
                        // The user is asked only when the source is a cadastral, reference or
                        // complement form and this is a first save; answering No skips reuse.
                        if ((documentoAnterior.CodigoTipoDocumento == (int)TipoDocumentos.FormularioCadastral ||
                             documentoAnterior.CodigoTipoDocumento == (int)TipoDocumentos.FormularioReferencia ||
                             documentoAnterior.CodigoTipoDocumento == (int)TipoDocumentos.FormularioComplemento) && novoDocumento)
                        {
                            if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("DESEJA_UTILIZAR_INFORMACOES_DOCUMENTO_ANTERIOR").DescricaoCompletaLiteral, false) == DialogResult.Yes)
                            {
                                if (documentoAnterior.CodigoTipoDocumento == (int)TipoDocumentos.FormularioCadastral)
                                {
                                    ReaproveitarFormularioCadastral(documentoSelecionado.NumeroSequencialDocumento, documentoAnterior.NumeroSequencialDocumento);
                                }
                                else if (documentoAnterior.CodigoTipoDocumento == (int)TipoDocumentos.FormularioReferencia ||
                                        documentoAnterior.CodigoTipoDocumento == (int)TipoDocumentos.FormularioComplemento)
                                {
                                    // A complement form uses the newer reuse call, which also
                                    // needs the source type; any other current type uses the
                                    // reference reuse.
                                    if (documentoSelecionado.CodigoTipoDocumento == (int)TipoDocumento.FormularioComplemento)
                                    {
                                        ReaproveitarNovoFormularioReferencia(documentoSelecionado.NumeroSequencialDocumento, documentoAnterior.NumeroSequencialDocumento, documentoAnterior.CodigoTipoDocumento);
                                    }
                                    else
                                    {
                                        ReaproveitarFormularioReferencia(documentoSelecionado.NumeroSequencialDocumento, documentoAnterior.NumeroSequencialDocumento);
                                    }
                                }                                
                            }

                        }
                        else
                        {
                            // Any other case with a source found reuses ITR/DFP values only when
                            // _blnReaproveitarItrDfp is set, and then tells the user to check the
                            // copied values.
                            if (_blnReaproveitarItrDfp)
                            {
                                ReaproveitarFormularioITRDFP(documentoSelecionado.NumeroSequencialDocumento, _numeroSequencialDocumentoAnteriorITRDFP, _numeroSequencialDocumentoAnoAnteriorITR, _numeroSequencialDocumentoUltimoDFP);
                                ExibirMensagens.Informacao(MdiParent, "ATENÇÃO", "Reaproveitado valores do Plano de Contas anterior. Confira os valores no novo Plano de Contas!");
                            }
                        }
                    }
                    else
                    {
                        // With no source document, only quarterly and annual forms can still
                        // reuse. This again requires the flag to be set, and no message is shown.
                        if (_documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.FormularioTrimestral ||
                                 _documentoGerenciador.RetornarTipoDocumento() == (int)TipoDocumentos.FormularioAnual)
                        {
                            if (_blnReaproveitarItrDfp)
                            {
                                ReaproveitarFormularioITRDFP(documentoSelecionado.NumeroSequencialDocumento, _numeroSequencialDocumentoAnteriorITRDFP, _numeroSequencialDocumentoAnoAnteriorITR, _numeroSequencialDocumentoUltimoDFP);
                            }
                        }
                    }

                }

                #endregion

                // The flag is cleared only after full success; an exception skips this line, so
                // the flag survives for a retry.
                _blnReaproveitarItrDfp = false;
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; no handling or rollback happens here.
                throw;
            }
        }
        /// <summary>
        /// Saves the financial-statement header and periods for a quarterly or annual document;
        /// documentoId must refer to an already saved document, since it is looked up through a new
        /// DocumentoGerenciador. Company fields, the selected company type, the selection flags and
        /// the cadastral main-activity text are copied into
        /// _formularioDemonstracaoFinanceiraGerenciador. That manager is saved before the period
        /// manager.
        /// </summary>
        private void TratarDocumentoFormularioItrDfp(long documentoId, int tipoDocumento, string individual , string consolidado)
        {
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(documentoId, this);

            Documento documento = documentoGerenciador.RetornarDocumento();

            CompanhiaAbertaGerenciador companhiaAbertaGerenciador = new CompanhiaAbertaGerenciador();

            // Replaces the document's company reference with the full company loaded by its
            // registration number, so the fields copied below come from that record.
            documento.CompanhiaAberta = companhiaAbertaGerenciador.SelecionarCompanhia(((RegistroNorrovio)documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);

            _formularioDemonstracaoFinanceiraGerenciador.AtribuirNumeroSequencialDocumento(documento.NumeroSequencialDocumento);

            _formularioDemonstracaoFinanceiraGerenciador.AtribuirNomeRazaoSocialCompanhiaAberta(documento.CompanhiaAberta.NomeRazaoSocialCompanhiaAberta);
            _formularioDemonstracaoFinanceiraGerenciador.AtribuirNumeroCnpjCompanhiaAberta(documento.CompanhiaAberta.NumeroCnpjCompanhiaAberta);
            // The company type comes from the screen, not from the stored company.
            _formularioDemonstracaoFinanceiraGerenciador.AtribuirTipoEmpresa(((DetalheDominio)cmbTipoEmpresa.SelectedItem).Dominio.CodigoOpcao);
            _formularioDemonstracaoFinanceiraGerenciador.AtribuirCodigoSituacaoCompanhiaAberta(documento.CompanhiaAberta.CodigoSituacaoCompanhiaAberta);
            _formularioDemonstracaoFinanceiraGerenciador.AtribuirCodigoEspecieControleAcionario(documento.CompanhiaAberta.CodigoEspecieControleAcionario);
            _formularioDemonstracaoFinanceiraGerenciador.AtribuirCodigoSetorAtividadeEmpresa(documento.CompanhiaAberta.CodigoSetorAtividadeEmpresa);

            // Any code that parses to a positive int means selected. "0", negative, empty or
            // non-numeric text all give false, the last two through the catch. Example: "20" gives
            // true, "abc" gives false.
            bool CodIndividual = false;
            bool CodConsolidado = false;
            try
            {
                CodIndividual = Convert.ToInt32(individual) > 0 ? true : false;
            }
            catch (Exception)
            {

                CodIndividual = false;
            }
            try
            {
                CodConsolidado = Convert.ToInt32(consolidado) > 0 ? true : false;

            }
            catch (Exception)
            {

                CodConsolidado = false;
            }

            // Each flag is paired with the matching _codigoIndividual or _codigoConsolidado field.
            _formularioDemonstracaoFinanceiraGerenciador.AtribuirCodigoTipoCriterioElaboracao(CodIndividual, _codigoIndividual);
            _formularioDemonstracaoFinanceiraGerenciador.AtribuirCodigoTipoDemonstrativo(CodConsolidado, _codigoConsolidado);

            // The main-activity description is read from the cadastral data under the same
            // document number.
            Torvazo.Formularios.Gerenciador.FormularioCadastralGerenciador formularioCadastralGerenciador = new Gerenciador.FormularioCadastralGerenciador(documento.NumeroSequencialDocumento);
            _formularioDemonstracaoFinanceiraGerenciador.AtribuirDescricaoAtividadePrincipalEmpresa(formularioCadastralGerenciador.RetornarDescricaoAtividadePrincipalEmpresa());

            // The statement header is saved first; the period manager is then bound to documentoId
            // and saved.
            _formularioDemonstracaoFinanceiraGerenciador.Salvar();

            _periodoDemonstracaoFinanceiraGerenciador.AtribuirNumeroSequencialDocumento(documentoId);
            _periodoDemonstracaoFinanceiraGerenciador.Salvar();

            // Salvar has already set _numeroSequencialDocumento from the save result, so the type
            // combo is reselected whenever that result was nonzero.
            if (_numeroSequencialDocumento != 0)
            {
                SelecionarItemCombo(cmbTipoDocumento, documento.CodigoTipoDocumento);
            }
        }

        /// <summary>
        /// Empties the header text and date fields, clears the error icon of each one, and checks
        /// rbtNao. The tree, the combos, other fields and the managers' data are left as they are.
        /// </summary>
        public void Limpar()
        {
            txtDataEntrega.Text = string.Empty;
            ProvedorErro.SetError(txtDataEntrega, string.Empty);
            txtMotivoReapresentacao.Text = string.Empty;
            ProvedorErro.SetError(txtMotivoReapresentacao, string.Empty);
            txtNumeroExigencia.Text = string.Empty;
            ProvedorErro.SetError(txtNumeroExigencia, string.Empty);
            txtProtocoloEntrega.Text = string.Empty;
            ProvedorErro.SetError(txtProtocoloEntrega, string.Empty);
            txtProtocoloIpe.Text = string.Empty;
            ProvedorErro.SetError(txtProtocoloIpe, string.Empty);
            txtResponsavelEntrega.Text = string.Empty;
            ProvedorErro.SetError(txtResponsavelEntrega, string.Empty);
            mtxtAno.Text = string.Empty;
            ProvedorErro.SetError(mtxtAno, string.Empty);
            mtxtDataInicioAntePenultimoExSo.Text = string.Empty;
            ProvedorErro.SetError(mtxtDataInicioAntePenultimoExSo, string.Empty);
            mtxtDataInicioPenultimoExSo.Text = string.Empty;
            ProvedorErro.SetError(mtxtDataInicioPenultimoExSo, string.Empty);
            mtxtDataInicioTrimestre.Text = string.Empty;
            ProvedorErro.SetError(mtxtDataInicioTrimestre, string.Empty);
            mtxtDataInicioUltimoExSo.Text = string.Empty;
            ProvedorErro.SetError(mtxtDataInicioUltimoExSo, string.Empty);
            mtxtDataTerminoAntePenultimoExSo.Text = string.Empty;
            ProvedorErro.SetError(mtxtDataTerminoAntePenultimoExSo, string.Empty);
            mtxtDataTerminoExSoEmCurso.Text = string.Empty;
            ProvedorErro.SetError(mtxtDataTerminoExSoEmCurso, string.Empty);
            mtxtDataTerminoPenultimoExSo.Text = string.Empty;
            ProvedorErro.SetError(mtxtDataTerminoPenultimoExSo, string.Empty);
            mtxtDataTerminoTrimestre.Text = string.Empty;
            ProvedorErro.SetError(mtxtDataTerminoTrimestre, string.Empty);
            mtxtDataTerminoUltimoExSo.Text = string.Empty;
            ProvedorErro.SetError(mtxtDataTerminoUltimoExSo, string.Empty);
            mtxtReferencia.Text = string.Empty;
            ProvedorErro.SetError(mtxtReferencia, string.Empty);
            // Setting Checked raises the radio button's CheckedChanged event when the value
            // changes.
            rbtNao.Checked = true;
        }

        public void Excluir()
        {
        }

        /// <summary>
        /// The copy is done by _documentoGerenciador. Salvar calls this only after the new document
        /// is saved, passing the new number first and the source second.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            _documentoGerenciador.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
        }

        /// <summary>
        /// As above, plus the source document's type, which Salvar takes from the previous document
        /// it found.
        /// </summary>
        public void ReaproveitarNovoFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo ,int codigoTipoDocumentoAntigo)
        {
            _documentoGerenciador.ReaproveitarNovoFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo ,codigoTipoDocumentoAntigo);
        }

        public void ReaproveitarFormularioSecuritizadora(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
        }

        /// <summary>
        /// Takes three possible sources: the previous ITR/DFP, the previous year's ITR and the last
        /// DFP, which Salvar supplies from form fields.
        /// </summary>
        public void ReaproveitarFormularioITRDFP(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, long numeroSequencialDocumentoITRAnoAnterior, long numeroSequencialDocumentoDFPAnterior)
        {
            _documentoGerenciador.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, numeroSequencialDocumentoITRAnoAnterior, numeroSequencialDocumentoDFPAnterior);
        }

        /// <summary>
        /// Forwarded to _documentoGerenciador; Salvar passes the previous-year or previous-version
        /// cadastral document as the source.
        /// </summary>
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            _documentoGerenciador.ReaproveitarFormularioCadastral(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
        }

        /// <summary>
        /// ContainerControl.Validate raises Validating and Validated on the control losing focus.
        /// Its bool result is ignored, so a failed validation does not stop the caller.
        /// </summary>
        public void Validar()
        {
            this.Validate();
        }
        #endregion

        #region Public Propriedades
        /// <summary>
        /// Holds no state of its own: it reads and writes the change flag on _documentoGerenciador,
        /// sharing it with every user of that manager.
        /// </summary>
        public bool HouveAlteracao
        {
            set { _documentoGerenciador.HouveAlteracao = value; }
            get { return _documentoGerenciador.HouveAlteracao; }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Evento para definir a posição do painel de motivo de reapresentação conforme o painel Exercicios Sociais x Trimestres
        /// </summary>
        private void pnlExerciciosSociaisTrimestres_VisibleChanged(object sender, EventArgs e)
        {
            // Repositioning happens only while not creating a new version. When the fiscal-year
            // panel is shown, the reason panel moves right by that panel's width and aligns with
            // its top. When it is hidden, the reason panel goes to the fiscal-year panel's X and
            // the type panel's Y. Example: hiding puts it at X = 10 when that panel is at X = 10;
            // showing it with width 300 then gives X = 310, the panel's right edge.
            if (_criarNovaVersao == false)
            {
                if (this.pnlExerciciosSociaisTrimestres.Visible == true)
                {
                    Point pnt = new Point(
                            (this.pnlMotivoReapresentacao.Location.X + this.pnlExerciciosSociaisTrimestres.Width),
                            (this.pnlExerciciosSociaisTrimestres.Location.Y));
                    this.pnlMotivoReapresentacao.Location = pnt;
                }
                else
                {
                    Point pnt = new Point(
                            (this.pnlExerciciosSociaisTrimestres.Location.X),
                            (this.pnlTipoDocumento.Location.Y));
                    this.pnlMotivoReapresentacao.Location = pnt;
                }
            }
        }

        private void rdbAuditorSim_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes this handler is attached only to RadioButtons. CheckedChanged fires
            // on both check and uncheck; only the checked case acts.
            RadioButton rbt;
            rbt = (System.Windows.Forms.RadioButton)sender;
            if (rbt.Checked == true)
            {
                // Checking this button sets the manager indicator to true; nothing in this handler
                // sets it back to false.
                _formularioReferenciaGerenciador.AtribuirIndicadorExistenciaRegistroDistribuicaoPublica(true);
                // One-shot: when _excluirInformacaoContabil is set, the quarter dates are cleared
                // once and the flag is reset, so later checks keep the dates.
                if (_excluirInformacaoContabil == true)
                {
                    mtxtDataInicioTrimestre.Text = string.Empty;
                    mtxtDataTerminoTrimestre.Text = string.Empty;
                    _excluirInformacaoContabil = false;
                }
                // Changes made while the form is loading are not flagged as user edits.
                if (_estaCarregando == false)
                    HouveAlteracao = true;
                // Enabling happens even when nothing was cleared, so the quarter dates become
                // editable whenever this button is checked.
                this.mtxtDataInicioTrimestre.Enabled = true;
                this.mtxtDataTerminoTrimestre.Enabled = true;
            }
        }
        #endregion
    }
}
