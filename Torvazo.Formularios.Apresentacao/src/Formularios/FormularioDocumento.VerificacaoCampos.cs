/*
 * Validates the whole document form in one pass by calling, in a fixed order, the same
 * selection-change and focus-leave handlers that the controls use. Each handler reports a problem
 * through the shared _mensagemErro field, which is checked after every call, and a non-empty value
 * ends the pass by throwing an Exception carrying that text. Company and document type are checked
 * first. A branch chosen by the document type's option code then runs its date, related-document
 * and statement checks. Last, the currency, scale, presentation and requirement-number handlers
 * run for every type, and any failure, including a runtime error inside the checks, reaches the
 * caller as a plain Exception with _mensagemErro cleared.
 */
#region DIRETIVAS
using System;
using System.Windows.Forms;
using System.Resources;
using MetroFramework;
using metroFrame = MetroFramework.Forms;
using OVT.CustomControls;
using Microsoft.Office.Interop.Excel;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Controles;

using Excel = Microsoft.Office.Interop.Excel;

using mtxt = Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxData;
using mtxtAno = Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxAno;
using mtxtNumeroTorvazo = Torvazo.Formularios.Apresentacao.Controles.MaskedTextBoxNumeroTorvazo;

using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Classe que representa o formulario de documento
    /// </summary>
    public partial class FormularioDocumento : FormularioBase, Interface.IFormulario
    {
        #region VERIFICAÇÃO
        /// <summary>
        /// Método que verifica se os campos seguem os parâmetros desejados
        /// </summary>
        private void VerificarCampos()
        {
            // Set before any handler is called, so a handler that reads this flag sees true for
            // the whole pass; this method does not set it back.
            _estaVerificando = true;

            // Cleared so that only messages written during this pass are seen by the checks below;
            // text left from earlier input would otherwise stop the pass at the first check.
            _mensagemErro = string.Empty;

            // Every check below follows the same pattern: call a handler directly with its control
            // as sender and EventArgs.Empty, then throw if it left text in _mensagemErro. Order
            // matters, because the first failing handler ends the pass and the later ones do not
            // run.
            try
            {
                // A missing selection or an empty NORROVIO code yields 0 instead of an error, leaving
                // the handler below to report it. A non-numeric code makes Convert.ToInt32 throw,
                // and the catch at the end passes on that message.
                if (cmbEmpresas.SelectedItem == null || string.IsNullOrEmpty(((CompanhiaAberta)cmbEmpresas.SelectedItem).CodigoNorrovio))
                {
                    _codigoEmpresa = 0;
                }
                else
                {
                    // Example: a code of "0123" converts to 123, while a code such as "12A" makes
                    // Convert.ToInt32 throw FormatException, which the outer catch turns into a
                    // plain Exception.
                    _codigoEmpresa = Convert.ToInt32(((CompanhiaAberta)cmbEmpresas.SelectedItem).CodigoNorrovio);
                }

                // The company handler runs after _codigoEmpresa has been set from the current
                // selection, so that value is already in place when the handler is called.
                cmbEmpresas_SelectedIndexChanged(cmbEmpresas, EventArgs.Empty);

                if (!string.IsNullOrEmpty(_mensagemErro))
                {
                    throw new Exception(_mensagemErro);
                }

                // Document type is checked before the branches below, which cast
                // cmbTipoDocumento.SelectedItem to DetalheDominio. With no item selected the cast
                // yields null, reading Dominio throws, and the catch passes on that message.
                cmbTipoDocumento_SelectedIndexChanged(cmbTipoDocumento, EventArgs.Empty);

                if (!string.IsNullOrEmpty(_mensagemErro))
                {
                    throw new Exception(_mensagemErro);
                }

                // The year field is checked only while it is shown; a hidden year field is skipped
                // entirely.
                if (mtxtAno.Visible)
                {
                    mtxtAno_Leave(mtxtAno, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }
                }

                #region DFP, IAN ou Ativo Imobiliario
                // Option codes 1, 2 and 8 share this branch, and because it is tested first, those
                // codes never reach the ITR or DFP branches below. A code that matches no branch
                // goes straight to the common checks after the branches.
                if (((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == 1 ||
                            ((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == 2 ||
                            ((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == 8)
                {
                    #region Controles para o FII
                    // The date checks in this region run only while mtxtReferencia is visible;
                    // that single control's visibility turns all of them on or off, not the
                    // visibility of each date box.
                    if (mtxtReferencia.Visible)
                    {
                        // Dates for the current, last, second-to-last and third-to-last periods
                        // are checked in sequence, followed by the quarter start and end dates;
                        // the first failing date stops the pass.
                        mtxtDataTerminoExSoEmCurso_Leave(mtxtDataTerminoExSoEmCurso, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataInicioUltimoExSo_Leave(mtxtDataInicioUltimoExSo, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataTerminoUltimoExSo_Leave(mtxtDataTerminoUltimoExSo, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataTerminoExSoEmCurso_Leave(mtxtDataTerminoExSoEmCurso, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataInicioUltimoExSo_Leave(mtxtDataInicioUltimoExSo, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataTerminoUltimoExSo_Leave(mtxtDataTerminoUltimoExSo, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataInicioPenultimoExSo_Leave(mtxtDataInicioPenultimoExSo, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataTerminoPenultimoExSo_Leave(mtxtDataTerminoPenultimoExSo, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataInicioAntePenultimoExSo_Leave(mtxtDataInicioAntePenultimoExSo, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataTerminoAntePenultimoExSo_Leave(mtxtDataTerminoAntePenultimoExSo, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        // Quarter start is checked before quarter end, the same start-then-end
                        // order used for each period above.
                        mtxtDataInicioTrimestre_Leave(mtxtDataInicioTrimestre, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }

                        mtxtDataTerminoTrimestre_Leave(mtxtDataTerminoTrimestre, EventArgs.Empty);
                        if (!string.IsNullOrEmpty(_mensagemErro))
                        {
                            throw new Exception(_mensagemErro);
                        }
                    }
                    #endregion

                    // The related-document handler runs for these types whether or not the date
                    // region above ran.
                    cmbDocumentoRelacionado_SelectedIndexChanged(cmbDocumentoRelacionado, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }
                }
                #endregion

                #region ITR
                else if (((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == TipoDocumentos.ITR.GetHashCode())
                {
                    // ITR is matched by comparing the option code with the value of
                    // TipoDocumentos.ITR read through GetHashCode, which for an int-based enum
                    // returns that integer. Its checks go through the current-period dates, the
                    // quarter dates, the quarter number and then the prior-period dates.
                    mtxtDataInicioEmCursoItr_Leave(mtxtDataInicioEmCursoItr, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataFimEmCursoItr_Leave(mtxtDataFimEmCursoItr, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataInicioTrimestreItr_Leave(mtxtDataInicioTrimestreItr, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataFimTrimestreItr_Leave(mtxtDataFimTrimestreItr, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    // The quarter number is checked after both quarter dates and before the
                    // prior-period dates.
                    txtNumeroTrimestreItr_Leave(txtNumeroTrimestreItr, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataInicioAnteriorItr_Leave(mtxtDataInicioAnteriorItr, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataFimAnteriorItr_Leave(mtxtDataFimAnteriorItr, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    // Related document and company type are both checked before the statement-type
                    // tree is read.
                    cmbDocumentoRelacionado_SelectedIndexChanged(cmbDocumentoRelacionado, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    cmbTipoEmpresa_SelectedIndexChanged(cmbTipoEmpresa, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }


                    // An empty string means no node of that kind was checked; the loop fills them
                    // from the names of checked nodes.
                    string identificadorInd = "";
                    string identificadorCons = "";

                    // Position 1 in the tree's top level counts as the individual statement, and
                    // every other checked position counts as consolidated. Example: with two nodes
                    // and only node 1 checked, identificadorInd gets its Name and
                    // identificadorCons stays empty; with only node 0 checked the reverse holds.
                    // If several positions other than 1 are checked, the Name of the last one is
                    // kept.
                    for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
                    {
                        if (trvDemonstrativoModalidade.Nodes[i].Checked)
                        {
                            if (i == 1)
                            {
                                identificadorInd = trvDemonstrativoModalidade.Nodes[i].Name;
                            }
                            else
                            {
                                identificadorCons = trvDemonstrativoModalidade.Nodes[i].Name;
                            }
                        }
                    }

                    // Fails when no node was checked at all, and also when the checked nodes have
                    // empty names.
                    if (string.IsNullOrEmpty(identificadorInd) && string.IsNullOrEmpty(identificadorCons))
                    {
                        throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO");
                    }

                    // With a related document (value above 0), the participant type comes from
                    // that document's registration form. Otherwise it comes from the company's NORROVIO
                    // registration number.
                    if (_documentoGerenciador.RetornarDocumentoRelacionado() > 0)
                    {
                        // The participant-type rule applies only when no consolidated statement
                        // was chosen. Choosing the individual statement alone fails for a
                        // participant of type CA, SCAP, INV or FIP, while any consolidated choice
                        // skips the lookup entirely.
                        if (string.IsNullOrEmpty(identificadorCons))
                        {
                            // A new manager is built from the related document number, and
                            // RetornarTipoParticipante is called once for each compared type, up
                            // to four times.
                            FormularioCadastralGerenciador objetoGerenciador = new FormularioCadastralGerenciador(_documentoGerenciador.RetornarDocumentoRelacionado());

                            if (objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.CA.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.SCAP.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.INV.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.FIP.GetHashCode())
                            {
                                throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO_INDIVIDUAL_PARA_EMPRESAS_NACIONAIS");
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(identificadorCons))
                        {
                            // Here the lookup key is _numeroSequencialRegistroNorrovio, a field
                            // this method does not set, so whatever it holds when the pass runs is
                            // used.
                            CompanhiaAbertaGerenciador objetoGerenciador = new CompanhiaAbertaGerenciador(_numeroSequencialRegistroNorrovio);

                            if (objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.CA.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.SCAP.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.INV.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.FIP.GetHashCode())
                            {
                                throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO_INDIVIDUAL_PARA_EMPRESAS_NACIONAIS");
                            }
                        }
                    }
                }
                #endregion

                #region DFP, IAN
                else if (((DetalheDominio)cmbTipoDocumento.SelectedItem).Dominio.CodigoOpcao == TipoDocumentos.DFP.GetHashCode())
                {
                    // The DFP branch uses the same enum-value comparison as ITR and checks three
                    // periods (last, second-to-last and third-to-last), each start date before its
                    // end date.
                    mtxtDataInicioUltimoDfp_Leave(mtxtDataInicioUltimoDfp, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataFimUltimoDfp_Leave(mtxtDataFimUltimoDfp, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataInicioPenultimoDfp_Leave(mtxtDataInicioPenultimoDfp, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataFimPenultimoDfp_Leave(mtxtDataFimPenultimoDfp, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataInicioAntepenultimoDfp_Leave(mtxtDataInicioAntepenultimoDfp, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    mtxtDataFimAntepenultimoDfp_Leave(mtxtDataFimAntepenultimoDfp, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    // From here the DFP branch repeats the ITR steps: related document, company
                    // type, the statement-type tree with node 1 as individual, and the
                    // participant-type rule when no consolidated statement is checked.
                    cmbDocumentoRelacionado_SelectedIndexChanged(cmbDocumentoRelacionado, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    cmbTipoEmpresa_SelectedIndexChanged(cmbTipoEmpresa, EventArgs.Empty);
                    if (!string.IsNullOrEmpty(_mensagemErro))
                    {
                        throw new Exception(_mensagemErro);
                    }

                    string identificadorInd = "";
                    string identificadorCons = "";

                    for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
                    {
                        if (trvDemonstrativoModalidade.Nodes[i].Checked)
                        {
                            if (i == 1)
                            {
                                identificadorInd = trvDemonstrativoModalidade.Nodes[i].Name;
                            }
                            else
                            {
                                identificadorCons = trvDemonstrativoModalidade.Nodes[i].Name;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(identificadorInd) && string.IsNullOrEmpty(identificadorCons))
                    {
                        throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO");
                    }

                    // Same rule as in the ITR branch: a related document number above 0 selects
                    // the registration-form lookup; otherwise the company-registration lookup is
                    // used.
                    if (_documentoGerenciador.RetornarDocumentoRelacionado() > 0)
                    {
                        if (string.IsNullOrEmpty(identificadorCons))
                        {
                            FormularioCadastralGerenciador objetoGerenciador = new FormularioCadastralGerenciador(_documentoGerenciador.RetornarDocumentoRelacionado());

                            if (objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.CA.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.SCAP.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.INV.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.FIP.GetHashCode())
                            {
                                throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO_INDIVIDUAL_PARA_EMPRESAS_NACIONAIS");
                            }
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(identificadorCons))
                        {
                            CompanhiaAbertaGerenciador objetoGerenciador = new CompanhiaAbertaGerenciador(_numeroSequencialRegistroNorrovio);

                            if (objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.CA.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.SCAP.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.INV.GetHashCode() ||
                                objetoGerenciador.RetornarTipoParticipante() == TipoParticipante.FIP.GetHashCode())
                            {
                                throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO_INDIVIDUAL_PARA_EMPRESAS_NACIONAIS");
                            }
                        }
                    }
                }
                #endregion

                // Currency, currency scale, quantity scale, presentation type and requirement
                // number are checked for every document type, including one that matched none of
                // the branches, and only after the type-specific checks have passed.
                cmbMoeda_SelectedIndexChanged(cmbMoeda, EventArgs.Empty);
                if (!string.IsNullOrEmpty(_mensagemErro))
                {
                    throw new Exception(_mensagemErro);
                }

                cmbEscalaMoeda_SelectedIndexChanged(cmbEscalaMoeda, EventArgs.Empty);
                if (!string.IsNullOrEmpty(_mensagemErro))
                {
                    throw new Exception(_mensagemErro);
                }

                cmbEscalaQuantidade_SelectedIndexChanged(cmbEscalaQuantidade, EventArgs.Empty);
                if (!string.IsNullOrEmpty(_mensagemErro))
                {
                    throw new Exception(_mensagemErro);
                }

                cmbTipoApresentacao_SelectedIndexChanged(cmbTipoApresentacao, EventArgs.Empty);
                if (!string.IsNullOrEmpty(_mensagemErro))
                {
                    throw new Exception(_mensagemErro);
                }

                // Requirement number is the last check; if it passes, the method returns normally
                // with _mensagemErro empty.
                txtNumeroExigencia_Leave(txtNumeroExigencia, EventArgs.Empty);
                if (!string.IsNullOrEmpty(_mensagemErro))
                {
                    throw new Exception(_mensagemErro);
                }
            }
            catch (Exception excecao)
            {
                // Cleared so that a later pass or handler does not see this failure's text; the
                // caller gets the message only through the new exception.
                _mensagemErro = string.Empty;
                // Only Message carries over: the original exception type, such as FormatException,
                // and its stack trace are replaced by a plain Exception, so callers can tell
                // failures apart only by their text.
                throw new Exception(excecao.Message);
            }
        }
        #endregion
    }
}
