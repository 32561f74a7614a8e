/*
 * Handles the ITR/DFP period fields, the statement tree and the import of a statements file for
 * the document form. Each Leave handler clears the field's ProvedorErro message, marks
 * HouveAlteracao unless the form is loading, and passes the text to
 * _periodoDemonstracaoFinanceiraGerenciador. Some handlers also ask before blanking a stored
 * period or rerun the ChecarExistencia* lookups. The import button reads the chosen file line by
 * line through the DFP or ITR parser, collects records, validates them, then shows errors or
 * closes the form. IdentificarPeriodos fills the period fields before parsing starts, and
 * IdentificarDemonstracaoFinanceira maps section titles using the cash-flow methods picked in the
 * selection dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Apresentacao.Relatorios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDocumento : FormularioBase, IFormulario
    {
        /// <summary>
        /// Stores the quarter number and decides which earlier documents to look up. Non-numeric
        /// text makes Convert.ToInt32 throw FormatException, which reaches the generic catch and
        /// shows the raw message.
        /// </summary>
        private void txtNumeroTrimestreItr_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao txtBox = (TextBoxPadrao)sender;
            ProvedorErro.SetError(txtBox, string.Empty);
            if (!_estaCarregando)
                HouveAlteracao = true;

            try
            {
                bool blnReaproveitarDocumentosITRDFP = false;
                // The test runs before AtribuirNumeroTrimestreItr, so it still sees the previous
                // number. Swapping the order would make it always false. Example: stored 2, typed
                // 3, so the cached lookup flags and sequence numbers are reset and the lookups are
                // forced.
                if (Convert.ToInt32(_periodoDemonstracaoFinanceiraGerenciador.RetornarNumeroTrimestreItr()) != Convert.ToInt32(txtBox.Text))//Deve limpar quando for outro número
                {
                    _verificadaExistenciaDocumentoAnoAnteriorITR = false;
                    _verificadaExistenciaUltimoDFP = false;
                    _numeroSequencialDocumentoAnoAnteriorITR = 0;
                    _numeroSequencialDocumentoUltimoDFP = 0;
                    blnReaproveitarDocumentosITRDFP = true;
                }

                _periodoDemonstracaoFinanceiraGerenciador.AtribuirNumeroTrimestreItr(txtBox.Text);
                // Three cases. Quarter 2 or later on a version 1 document with an end date filled:
                // document and previous-year ITR lookups. Any later version: document lookup only.
                // Otherwise, for example quarter 1 on version 1, or a blank date: last DFP and
                // previous-year ITR lookups.
                if (Convert.ToInt32(txtBox.Text) >= 2 &&
                    _documentoGerenciador.RetornarVersaoDocumento() == 1 &&
                    mtxtDataFimTrimestreItr.Text.Replace("/", "").Trim() != "")
                {
                    // When reuse is on and the number did not change, the earlier lookup results
                    // are kept and nothing is rechecked.
                    if (blnReaproveitarDocumentosITRDFP || !_blnReaproveitarItrDfp)
                    {
                        // Set before the Checar calls so they run with the new-quarter flag
                        // already raised.
                        _verificarNovoTrimestreITR = true;
                        ChecarExistenciaDocumentos();
                        ChecarExistenciaDocumentoAnoAnteriorITR();
                    }
                }
                else if (_documentoGerenciador.RetornarVersaoDocumento() > 1)
                {
                    ChecarExistenciaDocumentos();
                }
                else
                {
                    if (blnReaproveitarDocumentosITRDFP || !_blnReaproveitarItrDfp)
                    {
                        _verificarNovoTrimestreITR = true;
                        ChecarExistenciaDocumentoUltimoDFP();
                        ChecarExistenciaDocumentoAnoAnteriorITR();
                    }
                }
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                // Validation exceptions carry a literal key in Message. The field shows its
                // translation, while _mensagemErro keeps the untranslated key.
                ProvedorErro.SetError(txtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(txtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                // Any other exception shows its message untranslated.
                ProvedorErro.SetError(txtBox, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>
        /// Only stores the previous ITR start date. Errors from the manager appear on the field's
        /// error icon.
        /// </summary>
        private void mtxtDataInicioAnteriorItr_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mskTxtBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mskTxtBox, string.Empty);
            if (!_estaCarregando)
                HouveAlteracao = true;

            try
            {
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataInicioAnteriorItr(mskTxtBox.Text);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mskTxtBox, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>
        /// Stores the previous ITR end date. If the user blanks it on a saved document that has a
        /// stored end date, asks before the period's records are dropped.
        /// </summary>
        private void mtxtDataFimAnteriorItr_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mskTxtBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mskTxtBox, string.Empty);
            if (!_estaCarregando)
                HouveAlteracao = true;
            
            try
            {
                // Blank means nothing is left after removing the mask's slashes and spaces.
                // DateTime.MinValue from the manager means no end date is stored, so no question
                // is asked.
                if (_documentoGerenciador.RetornarNumeroSequencialDocumento() > 0 &&
                    mskTxtBox.Text.Replace("/", "").Trim() == "" &&
                    _periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimAnteriorItr() != DateTime.MinValue)
                {
                    // No puts the stored date back as dd/MM/yyyy, so the assignment below keeps
                    // it. Yes also clears the start field, so both dates go blank together.
                    if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("DESEJA_EXCLUIR_OS_REGISTROS_DO_PERIODO").DescricaoCompletaLiteral) != DialogResult.Yes)
                        mskTxtBox.Text = _periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimAnteriorItr().ToString("dd/MM/yyyy");
                    else
                        mtxtDataInicioAnteriorItr.Text = "";
                }

                // Runs on every path, after the question, so it stores either the restored date or
                // the blank value.
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataFimAnteriorItr(mskTxtBox.Text);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mskTxtBox, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>
        /// Only stores the last DFP start date.
        /// </summary>
        private void mtxtDataInicioUltimoDfp_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mskTxtBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mskTxtBox, string.Empty);
            if (!_estaCarregando)
                HouveAlteracao = true;

            try
            {                
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataInicioUltimoDfp(mskTxtBox.Text);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mskTxtBox, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>
        /// The last DFP end date also becomes the document reference date: it is copied to
        /// mtxtReferencia and passed to the document manager.
        /// </summary>
        private void mtxtDataFimUltimoDfp_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mskTxtBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mskTxtBox, string.Empty);
            if (!_estaCarregando)
                HouveAlteracao = true;

            try
            {                
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataFimUltimoDfp(mskTxtBox.Text);
                mtxtReferencia.Text = mskTxtBox.Text;
                bool blnReaproveitarDocumentosITRDFP = false;
                // Compared before AtribuirDataReferenciaDocumento so the old reference date is
                // still visible. A changed date forces ChecarExistenciaDocumentos even when reuse
                // is on.
                if (_documentoGerenciador.RetornarDataReferenciaDocumento() != mskTxtBox.Text)
                    blnReaproveitarDocumentosITRDFP = true;
                _documentoGerenciador.AtribuirDataReferenciaDocumento(mskTxtBox.Text, false);

                if (blnReaproveitarDocumentosITRDFP || !_blnReaproveitarItrDfp)
                {
                    ChecarExistenciaDocumentos();
                }
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mskTxtBox, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>
        /// Only stores the penultimate DFP start date.
        /// </summary>
        private void mtxtDataInicioPenultimoDfp_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mskTxtBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mskTxtBox, string.Empty);
            if (!_estaCarregando)
                HouveAlteracao = true;

            try
            {
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataInicioPenultimoDfp(mskTxtBox.Text);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mskTxtBox, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>
        /// Works like the previous ITR end date, except that no saved-document check is made. Any
        /// stored end date triggers the question when the field is blanked.
        /// </summary>
        private void mtxtDataFimPenultimoDfp_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mskTxtBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mskTxtBox, string.Empty);
            if (!_estaCarregando)
                HouveAlteracao = true;

            try
            {
                // Blank after removing the mask's slashes and spaces, with a stored date, is the
                // case that asks.
                if (mskTxtBox.Text.Replace("/", "").Trim() == "" &&
                    _periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimPenultimoDfp() != DateTime.MinValue)
                {
                    // No restores the stored date. Yes also clears the matching start field before
                    // the blank value is stored.
                    if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("DESEJA_EXCLUIR_OS_REGISTROS_DO_PERIODO").DescricaoCompletaLiteral) != DialogResult.Yes)
                        mskTxtBox.Text = _periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimPenultimoDfp().ToString("dd/MM/yyyy");
                    else
                        mtxtDataInicioPenultimoDfp.Text = "";
                }

                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataFimPenultimoDfp(mskTxtBox.Text);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mskTxtBox, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>
        /// Only stores the antepenultimate DFP start date.
        /// </summary>
        private void mtxtDataInicioAntepenultimoDfp_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mskTxtBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mskTxtBox, string.Empty);
            if (!_estaCarregando)
                HouveAlteracao = true;

            try
            {
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataInicioAntepenultimoDfp(mskTxtBox.Text);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mskTxtBox, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>
        /// Same question-and-restore flow as the penultimate end date, applied to the
        /// antepenultimate period.
        /// </summary>
        private void mtxtDataFimAntepenultimoDfp_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData mskTxtBox = (MaskedTextBoxData)sender;
            ProvedorErro.SetError(mskTxtBox, string.Empty);
            if (!_estaCarregando)
                HouveAlteracao = true;
            
            try
            {
                if (mskTxtBox.Text.Replace("/","").Trim() == "" &&
                    _periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimAntepenultimoDfp() != DateTime.MinValue)
                {
                    if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("DESEJA_EXCLUIR_OS_REGISTROS_DO_PERIODO").DescricaoCompletaLiteral) != DialogResult.Yes)
                        mskTxtBox.Text = _periodoDemonstracaoFinanceiraGerenciador.RetornarDataFimAntepenultimoDfp().ToString("dd/MM/yyyy");
                    else
                        mtxtDataInicioAntepenultimoDfp.Text = "";
                }

                // Stores either the restored date or the blank value, whichever the question left
                // in the field.
                _periodoDemonstracaoFinanceiraGerenciador.AtribuirDataFimAntepenultimoDf(mskTxtBox.Text);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mskTxtBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _mensagemErro = excecao.Message;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mskTxtBox, excecao.Message);
                _mensagemErro = excecao.Message;
            }
        }

        /// <summary>
        /// Static, so its value is shared by every instance of the form. While true, BeforeCheck
        /// skips both the confirmation and the snapshot.
        /// </summary>
        private static bool _noPai;

        /// <summary>
        /// Runs before a node's check state changes. For a saved document, unchecking a node asks
        /// first, and No cancels the change. Otherwise the form is marked changed and the current
        /// selection is recorded.
        /// </summary>
        private void trvDemonstrativoModalidade_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (!_estaCarregando)
            {
                if (!_noPai)
                {
                    if (_numeroSequencialDocumento > 0)
                    {
                        // Checked is still the old state here, so true means the node is about to
                        // be unchecked.
                        if (e.Node.Checked)
                        {
                            if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("DESEJA_EXCLUIR_OS_REGISTROS_RELACIONADOS_TIPO_DEMONSTRATIVO").DescricaoCompletaLiteral) != DialogResult.Yes)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }

                    HouveAlteracao = true;
                    // Reallocated on each change, with one slot per top-level node, each holding
                    // the text of its first checked child or null. Example: two roots, child "X"
                    // checked under the first and nothing under the second, gives {"X", null}.
                    _noSelecionado = new string[this.trvDemonstrativoModalidade.Nodes.Count];
                    for (int i = 0; i < this.trvDemonstrativoModalidade.Nodes.Count; i++)
                    {
                        for (int j = 0; j < this.trvDemonstrativoModalidade.Nodes[i].Nodes.Count; j++)
                        {
                            if (trvDemonstrativoModalidade.Nodes[i].Nodes[j].Checked)
                            {
                                _noSelecionado[i] = trvDemonstrativoModalidade.Nodes[i].Nodes[j].Text;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any click on a node counts as a change once loading has finished.
        /// </summary>
        private void trvDemonstrativoModalidade_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!_estaCarregando)
                HouveAlteracao = true;
        }

        private void LimparBalancosITRDFP()
        {
        }

        private void LimparPeriodosITRDFP()
        {
        }

        /// <summary>
        /// Keeps the quarter field numeric. char.Parse needs the text to be exactly one character.
        /// </summary>
        private void txtNumeroTrimestreItr_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtNumeroTrimestreItr.Text))
            {
                char ch = char.Parse(txtNumeroTrimestreItr.Text);
                // Char.IsNumber accepts any Unicode numeric character. A rejected character is
                // replaced by "0", which raises TextChanged again and then passes.
                if (!Char.IsNumber(ch))
                {
                    txtNumeroTrimestreItr.Text = "0";
                }
            }
        }

        /// <summary>
        /// Imports a statements file. On success, or on any error that is caught and shown, the
        /// form closes at the end. Cancelling the dialog, having no reference date, or getting
        /// import errors returns early and leaves the form open.
        /// </summary>
        private void btnImportacaoArquivoItrDfp_Click(object sender, EventArgs e)
        {
            // Collects the values returned for each saved line by
            // SalvarRegistroListasArquivoImportacao.
            List<int> erros = new List<int>();
            acionouImportacao = true;

            try
            {
                DateTime dtinicio = DateTime.Now;
                TipoArquivoImportacao chamouSalvar = 0;
                // Cleared first, because a non-empty value later decides between the error window
                // and success.
                _errosArquivoImportacao = string.Empty;

                // Without a reference date the import stops and focus moves to the quarter end
                // field. The finally block still runs.
                if (string.IsNullOrEmpty(mtxtReferencia.Text.Replace("/", "").Trim()))
                {
                    mtxtDataTerminoTrimestre.Focus();
                    return;
                }

                //Reserva da Caixa de Dialogo do Windows 
                var DialogoOrigem = new OpenFileDialog();

                //Atribuindo proriedade de nao selecao de varios arquivos
                DialogoOrigem.Multiselect = false;

                // Personal resolves to the user's documents folder.
                Environment.SpecialFolder dirInicial = Environment.SpecialFolder.Personal;
                DialogoOrigem.InitialDirectory = Environment.GetFolderPath(dirInicial);
                // A single filter entry accepts both .txt and .csv files.
                DialogoOrigem.Filter = "Arquivo de Importação de Demonstrações Financeiras" + "(*.txt)|*.txt;*.csv";
                DialogoOrigem.Title = LiteralTraduzida("SELECIONE_ARQUIVO_IMPORTAR").DescricaoLiteral;
                // Starts at -1 so the first line read gets index 0.
                int numeroLinhaTotal = -1;

                if (DialogoOrigem.ShowDialog() == DialogResult.OK)
                {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    //Leitura do Arquivo e Armazenamento na Classe de Entidade 
                    var srdOrigem = new System.IO.StreamReader(DialogoOrigem.FileName, Encoding.Default);

                    // Loaded before IdentificarPeriodos, because that method and the parser choice
                    // both branch on it.
                    CodigoTipoDocumento = _documentoGerenciador.RetornarTipoDocumento();
                    IdentificarPeriodos();
                    bool controle = false;
                    bool controleFC = false;
                    // A checked root at index 1 sets controleFC, and any other checked root sets
                    // controle. Example: roots 0 and 1 both checked sets both, so the dialog asks
                    // for both cash-flow methods.
                    for (int i = 0; i < trvDemonstrativoModalidade.Nodes.Count; i++)
                    {
                        if (trvDemonstrativoModalidade.Nodes[i].Checked)
                        {
                            if (i == 1)
                                controleFC = true;
                            else
                                controle = true;
                        }                            
                    }

                    // Modal dialog. Its chosen methods are kept as text in fcIndividual and
                    // fcConsolidado, which IdentificarDemonstracaoFinanceira later reads with
                    // int.Parse, so they must hold numeric text.
                    FormularioSelecaoFluxoCaixa flux = new FormularioSelecaoFluxoCaixa(controle, controleFC);
                    flux.ShowDialog();
                    fcIndividual = flux.MetodoIndividual.ToString();
                    fcConsolidado = flux.MetodoConsolidado.ToString();
                    try
                    {
                        // Peek returns -1 at the end of the stream, so the loop reads every line,
                        // blank ones included.
                        while (srdOrigem.Peek() != -1)
                        {
                            string strLinha = "";
                            numeroLinhaTotal += 1;
                            ArquivoImportacaoSecuritizadora entidadeLinhaImportadaTxt = null;

                            //Lê uma Linha do Arquivo e Atribui à Variável 
                            strLinha = srdOrigem.ReadLine().ToString().Trim();

                            // DFP documents use the DFP parser, and every other document type uses
                            // the ITR parser. chamouSalvar is passed by ref, so its value carries
                            // from one line to the next.
                            if (CodigoTipoDocumento == (int)TipoDocumento.DemontracaoFinanceiraDfp)
                            {
                                //Chama Método de Atribuição do Conteúdo da Vírgula para a Entidade 
                                entidadeLinhaImportadaTxt = RetornarEntidadeLinhaImportadaDfp(strLinha, numeroLinhaTotal, ref chamouSalvar);
                            }
                            else
                            {
                                //Chama Método de Atribuição do Conteúdo da Vírgula para a Entidade 
                                entidadeLinhaImportadaTxt = RetornarEntidadeLinhaImportadaItr(strLinha, numeroLinhaTotal, ref chamouSalvar);
                            }

                            // A null entity means the line produced no record, so it is skipped
                            // without saving.
                            if (entidadeLinhaImportadaTxt == null)
                                continue;
                            //Chama Metodo Insere Lista - Entidade 
                            erros.AddRange(SalvarRegistroListasArquivoImportacao(entidadeLinhaImportadaTxt, ref _listaRegistrosDemonstracaoFinanceiraImportacao, ref _listaRegistrosDmplImportacao,
                                chamouSalvar, numeroLinhaTotal));
                        }

                        //Fechamento do Arquivo 
                        srdOrigem.Close();

                        // Validation runs only when reading left no error text. Fresh lists are
                        // created for it first.
                        if (string.IsNullOrEmpty(_errosArquivoImportacao))
                        {
                            listaSalvar = new List<InfoFinaDFin>();
                            listaDmpl = new List<InfoFinaDFin>();

                            ValidarImportacaoArquivo(controle, controleFC, fcIndividual, fcConsolidado);
                        }
                        // A separate check rather than an else, so the error window opens
                        // whichever stage left text in _errosArquivoImportacao. Its return skips
                        // Close, so the form stays open.
                        if (!string.IsNullOrEmpty(_errosArquivoImportacao))
                        {
                            listaSalvar = null;
                            listaDmpl = null;
                            FormularioErrosImportacaoArquivo telaErros = new FormularioErrosImportacaoArquivo(_errosArquivoImportacao, qtdeErros);
                            telaErros.ShowDialog();
                            return;

                        }
                    }
                    catch (Exception ex)
                    {
                        // The reader is closed before rethrowing, so the file is released. The
                        // outer catch then shows the message.
                        srdOrigem.Close();
                        throw ex;
                    }

                }
                else
                    return;
            }
            catch (Exception ex)
            {
                // Execution continues after this message, so the form still reaches Close.
                ExibirMensagens.Erro(MdiParent, "", ex.Message, ex);
            }
            finally
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                // Runs on every path, early returns included: it resets the progress display,
                // drops the import lists and zeroes the error count.
                listaDmpl = null;
                listaSalvar = null;
                _listaRegistrosDemonstracaoFinanceiraImportacao = null;
                _listaRegistrosDmplImportacao = null;
                qtdeErros = 0;
            }

            // Reached only after a completed import or a caught error, never after the early
            // returns.
            _estaVerificando = false;

            Close();
        }

        /// <summary>
        /// Copies the manager's periods into fields keyed by NumeroIdentificacaoPeriodo: 1 to 3 for
        /// DFP documents, 1 to 6 for the others. Other numbers are ignored. A duplicate number
        /// keeps the last period listed, and a number not found leaves its field unchanged.
        /// </summary>
        private void IdentificarPeriodos()
        {
            IList<PeriodoDemonstracaoFinanceira> lista = null;
            lista = _periodoDemonstracaoFinanceiraGerenciador.Listar();
            if (CodigoTipoDocumento == (int)TipoDocumento.DemontracaoFinanceiraDfp)
            {
                foreach (PeriodoDemonstracaoFinanceira p in lista)
                {
                    switch (p.NumeroIdentificacaoPeriodo)
                    {
                        case 1:
                            dfpUlt = p;
                            break;
                        case 2:
                            dfpPen = p;
                            break;

                        case 3:
                            dfpAntepen = p;
                            break;
                    }
                }
            }
            else
            {
                foreach (PeriodoDemonstracaoFinanceira p in lista)
                {
                    switch (p.NumeroIdentificacaoPeriodo)
                    {
                        case 1:
                            itrExAtual = p;
                            break;
                        case 2:
                            itrTrimAtual = p;
                            break;
                        case 3:
                            itrExAnterior = p;
                            break;
                        case 4:
                            itrAcumAtual = p;
                            break;
                        case 5:
                            itrIgualTrim = p;
                            break;
                        case 6:
                            itrAcumAnterior = p;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns {information type, statement type} for a section title. Either slot stays 0 when
        /// nothing matches. "IND." is tested before "CONS", so a title containing both is treated
        /// as individual.
        /// </summary>
        private int[] IdentificarDemonstracaoFinanceira(string descricao)
        {
            int[] retorno = new int[2];
            if (descricao.ToUpper().Contains("IND."))
            {
                retorno[0] = (int)TipoInformacaoFinanceira.Individual;
                // Titles are compared upper-cased and trimmed. Example: "df cons. - ativo "
                // becomes "DF CONS. - ATIVO" and gives {Consolidado, Ativo}.
                switch (descricao.ToUpper().Trim())
                {
                    case "DF IND. - ATIVO":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.Ativo;
                        break;
                    case "DF IND. - PASSIVO":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.Passivo;
                        break;
                    case "DF IND. - RESULTADO PERÍODO":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.ResultadoPeriodo;
                        break;
                    case "DF IND. - RESULTADO ABRANGENTE":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.ResultadoAbrangente;
                        break;
                    case "DF IND. - FLUXO DE CAIXA":
                        // The cash-flow type comes from the method picked in the selection dialog,
                        // not from the title. Non-numeric text makes int.Parse throw.
                        retorno[1] = int.Parse(fcIndividual);
                        break;
                    case "DF IND. - DEMONSTRAÇÃO DE VALOR ADICIONADO":
                    case "DF IND. - VALOR ADICIONADO":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.ValorAdicionado;
                        break;
                    default:
                        // DMPL titles match by Contains, so any suffix after "DF IND. - DMPL"
                        // still maps to Dpl.
                        if (descricao.ToUpper().Contains("DF IND. - DMPL"))
                        {
                            retorno[1] = (int)TipoDemonstracaoFinanceira.Dpl;
                        }
                        break;
                }
            }
            else if (descricao.ToUpper().Contains("CONS"))
            {
                retorno[0] = (int)TipoInformacaoFinanceira.Consolidado;
                switch (descricao.ToUpper().Trim())
                {
                    case "DF CONS. - ATIVO":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.Ativo;
                        break;
                    case "DF CONS. - PASSIVO":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.Passivo;
                        break;
                    case "DF CONS. - RESULTADO PERÍODO":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.ResultadoPeriodo;
                        break;
                    case "DF CONS. - RESULTADO ABRANGENTE":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.ResultadoAbrangente;
                        break;
                    case "DF CONS. - FLUXO DE CAIXA":
                        // The consolidated cash-flow type comes from the consolidated method
                        // chosen in the dialog.
                        retorno[1] = int.Parse(fcConsolidado);
                        break;
                    case "DF CONS. - DEMONSTRAÇÃO DE VALOR ADICIONADO":
                    case "DF CONS. - VALOR ADICIONADO":
                        retorno[1] = (int)TipoDemonstracaoFinanceira.ValorAdicionado;
                        break;
                    default:
                        if (descricao.ToUpper().Contains("DF CONS. - DMPL"))
                        {
                            retorno[1] = (int)TipoDemonstracaoFinanceira.Dpl;
                        }
                        break;
                }
            }
            return retorno;
        }
    }
}
