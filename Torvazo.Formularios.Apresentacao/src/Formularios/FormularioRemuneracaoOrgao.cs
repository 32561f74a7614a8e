/*
 * Edits the remuneration lines of administration organs for the document selected in the MDI
 * parent, at most one line per pair of organ and social exercise. On load, PopularObjetos reads
 * the document's identifiers and versions, and ConfigurarTela fills both combos, the currency
 * labels, the translated captions and the grid; AtualizarTela then copies the selected grid line
 * into the edit fields. Each field's Leave or Validated handler pushes its text into the
 * RemuneracaoOrgaosGerenciador, which rejects bad input with ValorInvalidoExcecao; the error is
 * shown on ProvedorErro and raises the shared _ocorreuErro flag. The grid's Salvar turns the
 * fields into a RemuneracaoTemp, refuses a duplicate pair, and inserts or replaces a line;
 * bttSalvar hands the whole grid list to the manager and reloads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioRemuneracaoOrgao : FormularioBase, Interface.IFormulario
    {
        #region Variaveis
        /// <summary>
        /// Created in FormularioRem_Load before anything else, because PopularObjetos,
        /// ConfigurarTela and every field handler read from or write to it; it also holds the
        /// change flag behind HouveAlteracao.
        /// </summary>
        Gerenciador.RemuneracaoOrgaosGerenciador _remGerenciador;

        /// <summary>
        /// Built by PopularObjetos from the MDI parent's selected document; ConfigurarTela,
        /// DefinirNomeControles and Salvar all read it, so it must be filled before them.
        /// </summary>
        private Torvazo.Formularios.Entidades.Documento _documento = null;
        /// <summary>
        /// Raised by any field handler that shows an error, reset by Limpar and at the start of the
        /// grid's Salvar, and read only there to decide whether the line may be stored.
        /// </summary>
        bool _ocorreuErro = false;
        #endregion


        #region Construtor

        public FormularioRemuneracaoOrgao()
        {
            InitializeComponent();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Copies the selected document's sequence number and company registration number from the
        /// MDI parent, then asks a DocumentoGerenciador for the document type, the literal version,
        /// the group/quadro/field version and the delivery protocol. DefinirNomeControles needs the
        /// first three to look up captions, and the protocol decides whether fields are locked.
        /// </summary>
        void PopularObjetos()
        {
            _documento = new Torvazo.Formularios.Entidades.Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)this.MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            var documentoGerenciador = new Gerenciador.DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
        }

        /// <summary>
        /// Runs the whole setup. PopularObjetos must come before ConfigurarTela, which reads
        /// _documento to load combos, captions and the grid.
        /// </summary>
        private void FormularioRem_Load(object sender, EventArgs e)
        {
            try
            {
                _remGerenciador = new Gerenciador.RemuneracaoOrgaosGerenciador(((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento);
                // Held true while PopularObjetos and ConfigurarTela fill the controls, whose
                // selection events push values into the manager, and set back to false once
                // filling ends.
                _remGerenciador.CarregamentoInicial = true;
                this.PopularObjetos();
                this.ConfigurarTela();

                _remGerenciador.CarregamentoInicial = false;
                // Stays true until FormularioRem_Shown, so the grid is in its loading state for
                // the rest of Load and until the form is first displayed.
                dgvRem.EstaCarregando = true;
				// CarregarNumeroExercicioSocial leaves the exercise combo with no selection, and
				// its SelectedIndexChanged marks that as invalid; this removes the error icon left
				// by that step.
				ProvedorErro.SetError(cboExercicioSocial, string.Empty);
				// These run after ConfigurarTela, so they override the lengths it set: the ones in
				// force are 17 for the quantity and 20 for each value.
				mtxtQuantidade.MaxLength = 17;
				mtxtValorMaior.MaxLength = 20;
                mtxtValorMenor.MaxLength = 20;
                mtxtValorMedio.MaxLength = 20;

                // Passes the delivery protocol to the base form, which decides whether the fields
                // are locked for a document already handed in.
                this.DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ends the loading state that FormularioRem_Load turned on for the grid.
        /// </summary>
        private void FormularioRem_Shown(object sender, EventArgs e)
        {
            dgvRem.EstaCarregando = false;
        }

        /// <summary>
        /// Also called directly by VerificarCampos and cboExercicioSocial_Validated. The error icon
        /// is cleared first, so a stale message goes away when the selection is valid.
        /// </summary>
        private void cboExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);
            try
            {
                // No selection is an error here: ValorInvalidoExcecao is thrown and caught below,
                // which is how VerificarCampos flags an empty exercise before a line is saved.
                if (combo.SelectedItem != null)
                {
                    var numeroExercicio = ((DatasExerciciosSociais)combo.SelectedItem).NumeroExercicioSocial;
                    // A number of zero or less is neither stored nor reported as an error.
                    if (numeroExercicio > 0)
                    {
                        _remGerenciador.AtribuirNumeroExercicioSocial(numeroExercicio);
                    }
                }
                else
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            catch (ValorInvalidoExcecao ex)
            {
                // The exception message is a literal key and is translated before display; any
                // other exception shows its raw message in the catch below.
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Re-runs the change handler only when the selected exercise number differs from the one
        /// the manager holds, so leaving the combo without a change does no work. An empty
        /// selection or empty text skips the check entirely.
        /// </summary>
        private void cboExercicioSocial_Validated(object sender, EventArgs e)
        {
            var combo = (ComboBoxPadrao)sender;
            if (combo.SelectedIndex > -1 && !string.IsNullOrEmpty(combo.Text))
            {
                if (((DatasExerciciosSociais)combo.SelectedItem).NumeroExercicioSocial != _remGerenciador.RetornarNumeroExercicioSocial())
                    cboExercicioSocial_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as the exercise combo, but the organ code is compared as a string, because
        /// the manager returns it as text: option code 2 is compared with "2".
        /// </summary>
        private void cmbOrgaoAdm_Validated(object sender, EventArgs e)
        {
            var combo = (ComboBoxPadrao)sender;
            if (combo.SelectedIndex > -1 && !string.IsNullOrEmpty(combo.Text))
            {
                if (Convert.ToString(((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao) != _remGerenciador.RetornarCodigoOrgaoAdministracao())
                    cmbOrgaoAdm_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Also called by VerificarCampos and cmbOrgaoAdm_Validated. With no selection it throws
        /// ValorInvalidoExcecao, which the catch turns into a translated error and a raised
        /// _ocorreuErro.
        /// </summary>
        private void cmbOrgaoAdm_SelectedIndexChanged(object sender, EventArgs e)
        {
            var combo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(combo, string.Empty);
            try
            {
                if (combo.SelectedItem != null)
                {
                    var codigo = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    // A code of zero or less is skipped without an error; a positive code is
                    // handed over as text.
                    if (codigo > 0)
                    {
                        _remGerenciador.AtribuirCodigoAdministracao(codigo.ToString());
                    }
                }
                else
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(combo, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// The designer wires no event to mtxtQuantidade, so this handler runs only through
        /// mtxtQuantidadeMembro_Validated, which VerificarCampos calls.
        /// </summary>
        private void mtxtQuantidadeMembro_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtQuantidade, string.Empty);

            try
            {
                // The manager receives the raw text and does the validating; an invalid value
                // comes back as ValorInvalidoExcecao carrying a literal key.
                _remGerenciador.AtribuirQuantidadeMembroOrgao(mtxtQuantidade.Text);
                if(!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtQuantidade, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtQuantidade, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Pushes the text only when the manager has no value yet or holds a different one,
        /// compared after trimming and upper-casing: " 12 " and "12" match, so nothing is sent.
        /// </summary>
        private void mtxtQuantidadeMembro_Validated(object sender, EventArgs e)
        {
            var valor = this._remGerenciador.RetornarQuantidadeMembroOrgao();
            if (String.IsNullOrEmpty(valor))
                mtxtQuantidadeMembro_Leave(sender, e);
            else if (!valor.Trim().ToUpperInvariant().Equals(mtxtQuantidade.Text.Trim().ToUpperInvariant()))
                mtxtQuantidadeMembro_Leave(sender, e);
        }

        /// <summary>
        /// Wired to the field's Leave event, and called directly by VerificarCampos, so the largest
        /// value is always sent again before a line is saved.
        /// </summary>
        private void mtxtValorMaiorMembro_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtValorMaior, string.Empty);

            try
            {
                // The manager parses and checks the text; on failure the error goes on this
                // field's icon and _ocorreuErro is raised.
                _remGerenciador.AtribuirValorMaiorRemuneracao(mtxtValorMaior.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtValorMaior, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtValorMaior, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Pushes the text only when the manager's copy is empty or differs after trimming and
        /// upper-casing; for example, a stored "1.000,00" and a typed " 1.000,00 " count as equal
        /// and nothing is sent.
        /// </summary>
        private void mtxtValorMaior_Validated(object sender, EventArgs e)
        {
            var valor = this._remGerenciador.RetornarValorMaiorRemuneracao();
            if(String.IsNullOrEmpty(valor))
                mtxtValorMaiorMembro_Leave(sender, e);
            else if(!valor.Trim().ToUpperInvariant().Equals(mtxtValorMaior.Text.Trim().ToUpperInvariant()))
                mtxtValorMaiorMembro_Leave(sender, e);
        }

        /// <summary>
        /// Sends the smallest remuneration text to the manager; errors go on this field's icon and
        /// raise _ocorreuErro.
        /// </summary>
        private void mtxtValorMenorMembro_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtValorMenor, string.Empty);

            try
            {
                _remGerenciador.AtribuirValorMenorRemuneracao(mtxtValorMenor.Text);
                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtValorMenor, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtValorMenor, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// VerificarCampos goes through this check for the smallest value, so it is sent only when
        /// the manager's copy is empty or differs.
        /// </summary>
        private void mtxtValorMenor_Validated(object sender, EventArgs e)
        {
            var valor = this._remGerenciador.RetornarValorMenorRemuneracao();
            if (String.IsNullOrEmpty(valor))
                mtxtValorMenorMembro_Leave(sender, e);
            else if (!valor.Trim().ToUpperInvariant().Equals(mtxtValorMenor.Text.Trim().ToUpperInvariant()))
                mtxtValorMenorMembro_Leave(sender, e);
        }

        /// <summary>
        /// Sends the average remuneration text to the manager; VerificarCampos calls it directly,
        /// so the value is always re-sent before saving.
        /// </summary>
        private void mtxtValorMedioMembro_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtValorMedio, string.Empty);
            
            try
            {
                _remGerenciador.AtribuirValorMediaRemuneracao(mtxtValorMedio.Text);
                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtValorMedio, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtValorMedio, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Same empty-or-different test as the other Validated handlers, applied to the average
        /// value.
        /// </summary>
        private void mtxtValorMedio_Validated(object sender, EventArgs e)
        {
            var valor = this._remGerenciador.RetornarValorMediaRemuneracao();
            if (String.IsNullOrEmpty(valor))
                mtxtValorMedioMembro_Leave(sender, e);
            else if (!valor.Trim().ToUpperInvariant().Equals(mtxtValorMedio.Text.Trim().ToUpperInvariant()))
                mtxtValorMedioMembro_Leave(sender, e);
        }

        /// <summary>
        /// Sends the note text to the manager, which may reject it with ValorInvalidoExcecao; the
        /// field itself allows up to 4000 characters.
        /// </summary>
        private void mtxtObservacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtObs, string.Empty);

            try
            {
                _remGerenciador.AtribuirDescricaoRemuneracaoOrgao(mtxtObs.Text);
                if (!_ocorreuErro)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtObs, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(mtxtObs, ex.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// An empty note on the manager side always causes a resend, so an empty text box is sent
        /// again on every check.
        /// </summary>
        private void mtxtObservacao_Validated(object sender, EventArgs e)
        {
            var valor = this._remGerenciador.RetornarDescricaoRemuneracaoOrgao();
            if (String.IsNullOrEmpty(valor))
                mtxtObservacao_Leave(sender, e);
            else if (!valor.Trim().ToUpperInvariant().Equals(mtxtObs.Text.Trim().ToUpperInvariant()))
                mtxtObservacao_Leave(sender, e);
        }
        #region DataGrid
        private void gridViewRem_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Stores the edited fields as a grid line. _ocorreuErro is cleared first so that only the
        /// errors found by this Validar run can block the line.
        /// </summary>
        private void gridViewRemuneracao_BotaoSalvarClick(object sender, EventArgs e)
        {
            _ocorreuErro = false;
            this.Validar();

            if (!_ocorreuErro)
            {
                // Validation succeeded, so both combos have a selection; without one, the
                // SelectedIndexChanged handlers would have raised _ocorreuErro and this block
                // would be skipped.
                long codigoAdminitracao = ((DetalheDominio)cmbOrgadoAdm.SelectedItem).Dominio.CodigoOpcao;
                var numeroExercicioSocial = ((DatasExerciciosSociais)cboExercicioSocial.SelectedItem).NumeroExercicioSocial;
                RemuneracaoTemp remTemp = new RemuneracaoTemp(_documento.NumeroSequencialDocumento);
                remTemp.CodigoOrgaoAdministrador = codigoAdminitracao;
                remTemp.DatasExerciciosSociais.NumeroExercicioSocial = numeroExercicioSocial;
                // decimal.Parse uses the thread's current culture, so the texts must be in that
                // culture's number format or this throws.
                remTemp.QuantidadeMembros = decimal.Parse(mtxtQuantidade.Text);
                remTemp.ValorMaiorRemuneracao = decimal.Parse(this.mtxtValorMaior.Text);
                remTemp.ValorMedioRemuneracao = decimal.Parse(this.mtxtValorMedio.Text);
                remTemp.ValorMenorRemuneracao = decimal.Parse(this.mtxtValorMenor.Text);
                remTemp.Observacao = this.mtxtObs.Text;

                var existeRegistroIgual = false;

                // LinhaSelecionada of -1 means a new line, so the whole list is searched;
                // otherwise the selected line is left out, so that editing a line without changing
                // its organ and exercise is not reported as a duplicate.
                if (this.dgvRem.LinhaSelecionada == -1)
                {//Está Incluindo
                    if (this.VerificarExistenciaNaGrid(remTemp))
                    {
                        existeRegistroIgual = true;
                    }
                }
                else
                {//Está Alterando
                    if (this.VerificarExistenciaNaGrid(remTemp, dgvRem.LinhaSelecionada))
                    {
                        existeRegistroIgual = true;
                    }
                }

                // A duplicate is reported in an error box and nothing is changed in the grid.
                if (existeRegistroIgual)
                {
                    var excecao = new Exception(String.Format("O quadro já contém os campos {0}, {1}", remTemp.DescricaoOrgaoAdministrador, remTemp.DescricaoExercicioSocial));
                    ExibirMensagens.Erro(this.MdiParent, this.Text, excecao.Message, excecao);
                }
                else
                {
                    this.AdicionarAtualizaGrid(remTemp);
                    // After an insert or a replace the last line is selected; with 3 lines that is
                    // index 2, and an empty list gives -1.
                    var lista = dgvRem.DataGridDataSource as BindingList<RemuneracaoTemp>;
                    var index = -1;
                    if (lista.Count > 0)
                    {
                        index = lista.Count - 1;
                    }
                    dgvRem.SelecionarItem(index);
                    // Marks the manager as changed, so HouveAlteracao turns true and bttSalvar
                    // will persist the grid.
                    _remGerenciador.SinalarAlteracao();
                }
            }
        }

        /// <summary>
        /// Works on a copy of the grid list, so removing the excluded line never touches the bound
        /// data. When exceptIndex is not below the count, nothing is compared and false is
        /// returned. Otherwise the result is true if any remaining line has the same organ code and
        /// exercise number; the loop does not stop at the first match.
        /// </summary>
        private bool VerificarExistenciaNaGrid(RemuneracaoTemp remTemp, int exceptIndex)
        {
            var ret = false;

            var list = dgvRem.DataGridDataSource as BindingList<RemuneracaoTemp>;
            var newList = new BindingList<RemuneracaoTemp>(new List<RemuneracaoTemp>(list));
            if (newList.Count > exceptIndex)
            {
                newList.RemoveAt(exceptIndex);

                foreach (var item in newList)
                {
                    if ((item.CodigoOrgaoAdministrador == remTemp.CodigoOrgaoAdministrador) &&
                        (item.DatasExerciciosSociais.NumeroExercicioSocial == remTemp.DatasExerciciosSociais.NumeroExercicioSocial))
                        {
                            ret = true;
                        }
                }
            }

            return ret;
        }

        /// <summary>
        /// Checks every grid line for the same organ code and exercise number. A null remTemp
        /// throws ArgumentNullException.
        /// </summary>
        private bool VerificarExistenciaNaGrid(RemuneracaoTemp remTemp)
        {
            var ret = false;

            var list = dgvRem.DataGridDataSource as BindingList<RemuneracaoTemp>;
            if (remTemp == null)
                throw new ArgumentNullException("remTemp");

            foreach (var item in list)
            {
                if ((item.CodigoOrgaoAdministrador == remTemp.CodigoOrgaoAdministrador) &&
                    (item.DatasExerciciosSociais.NumeroExercicioSocial == remTemp.DatasExerciciosSociais.NumeroExercicioSocial))
                    {
                        ret = true;
                    }
            }

            return ret;
        }

        /// <summary>
        /// Nothing happens unless the grid is bound to a BindingList of RemuneracaoTemp. Whether a
        /// freshly built line counts as contained depends on RemuneracaoTemp's equality: if it
        /// does, the selected line is replaced, guarded by the index being inside the list;
        /// otherwise the line is appended.
        /// </summary>
        private void AdicionarAtualizaGrid(RemuneracaoTemp remTemp)
        {
            BindingList<RemuneracaoTemp> lista = dgvRem.DataGridDataSource as BindingList<RemuneracaoTemp>;
            if (lista == null)
                return;

            if (lista.Contains(remTemp))
            {
                if (lista.Count > dgvRem.LinhaSelecionada)
                {
                    lista[dgvRem.LinhaSelecionada] = remTemp;
                }
            }
            else
            {
                lista.Add(remTemp);
            }
        }

        /// <summary>
        /// Clears the fields for a new line; the grid's Salvar treats a LinhaSelecionada of -1 as
        /// an insert.
        /// </summary>
        private void gridViewDividas_BotaoIncluirClick(object sender, EventArgs e)
        {
            this.Limpar();
        }

        private void gridViewDividas_BotaoExcluirClick(object sender, EventArgs e)
        {
            this.Excluir();
            // The grid took the line out and selected another without DataGridRowSelected: that line is shown, as the
            // grid's Salvar replaces the selected line with the fields.
            if (dgvRem.LinhaSelecionada > -1) this.AtualizarTela(dgvRem.LinhaSelecionada);
            _remGerenciador.SinalarAlteracao();
        }

        #endregion

        /// <summary>
        /// Validar first pushes every field into the manager and shows its errors, and only then is
        /// HouveAlteracao read. When there are changes, the MDI progress bar advances around Salvar
        /// and the success message; on an exception the error is translated from its message key
        /// and the status strip controls are switched back.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            this.Validar();
            if (this.HouveAlteracao)
            {
                try
                {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;

                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    this.Salvar();

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    ExibirMensagens.Informacao(MdiParent, this.LiteralTraduzida("SUCESSO").DescricaoLiteral, string.Concat("Formulário Dividas", " ", this.LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral));

                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                }
                catch (Exception ex)
                {
                    ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex);
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                }
            }
        }

        /// <summary>
        /// Rebinds the grid to the manager's stored lines converted to RemuneracaoTemp, then
        /// selects the first line and shows it in the fields. With no lines, AtualizarTela fills
        /// nothing but still applies the lock for a delivered document.
        /// </summary>
        private void CarregarGrid()
        {
            try
            {
                dgvRem.DataGridDataSource = RemuneracaoTemp.FromOriginalToTemp(_remGerenciador.ListarRemuneracoes());
                dgvRem.SelecionarItem(0);
                this.AtualizarTela(0);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the cell click handler while the columns change and adds it back afterwards;
        /// since the designer already subscribed it once, the form ends with exactly one
        /// subscription.
        /// </summary>
        private void ConfigurarGrid()
        {
            dgvRem.DataGridCellClick -= gridViewRem_DataGridCellClick;

            // Grid headings take the label texts, so this must run after DefinirNomeControles has
            // replaced them with translated captions; ConfigurarTela keeps that order.
            var Nomes = new Dictionary<string, string>();
            Nomes.Add("DescricaoOrgaoAdministrador", this.lblOrgao.Text);
            Nomes.Add("DescricaoQuantidadeMembros", this.lblQuantidade.Text);
            Nomes.Add("DescricaoValorMaiorRemuneracao", this.lblValorMaior.Text);
            Nomes.Add("DescricaoValorMenorRemuneracao", this.lblValorMenor.Text);
            Nomes.Add("DescricaoValorMedioRemuneracao", this.lblValorMedio.Text);
            Nomes.Add("DescricaoExercicioSocial", this.lblExercicioSocial.Text);
            Nomes.Add("Observacao", this.lblObservacao.Text);

            // The raw code and number columns are hidden; the grid shows their Descricao
            // counterparts instead.
            var Visiveis = new Dictionary<string, bool>();
            Visiveis.Add("FormularioReferencia", false);
            Visiveis.Add("DatasExerciciosSociais", false);
            Visiveis.Add("CodigoOrgaoAdministrador", false);
            Visiveis.Add("QuantidadeMembros", false);
            Visiveis.Add("ValorMaiorRemuneracao", false);
            Visiveis.Add("ValorMenorRemuneracao", false);
            Visiveis.Add("ValorMedioRemuneracao", false);
            Visiveis.Add("QtdMembrosRemunerados", false);


            this.dgvRem.AjustarVisibilidadeColunas(Visiveis);
            this.dgvRem.NomearColunas(Nomes);

            // These column names must exist in the bound RemuneracaoTemp columns, or the indexer
            // finds no column.
            this.dgvRem.DataGridView.Columns["DescricaoQuantidadeMembros"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvRem.DataGridView.Columns["DescricaoValorMaiorRemuneracao"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvRem.DataGridView.Columns["DescricaoValorMenorRemuneracao"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvRem.DataGridView.Columns["DescricaoValorMedioRemuneracao"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvRem.DataGridCellClick += gridViewRem_DataGridCellClick;
        }

        /// <summary>
        /// Fills the organ combo with the manager's domain options and selects the code the manager
        /// already holds.
        /// </summary>
        private void CarregarComboOrgaoDaAdministracao()
        {
            cmbOrgadoAdm.Items.Clear();
            var lista = new List<DetalheDominio>();
            lista.AddRange(_remGerenciador.ListarTipoOrgaoAdministracao());
            cmbOrgadoAdm.Items.AddRange(lista.ToArray());
            // The manager's code must be a numeric string; Int32.Parse throws on anything else.
            int cod = Int32.Parse(_remGerenciador.RetornarCodigoOrgaoAdministracao());

            // With a positive code, SelecionarItemCombo picks the matching option, or the first
            // option when none matches; otherwise nothing is selected.
            if (cod > 0)
            {
                this.SelecionarItemCombo(cmbOrgadoAdm, cod);
            }
            else
            {
                cmbOrgadoAdm.SelectedIndex = -1;
            }
            cmbOrgadoAdm.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Binds the exercise combo to the exercises of this document, excluding number 1, and
        /// starts with nothing selected.
        /// </summary>
        private void CarregarNumeroExercicioSocial()
        {
            cboExercicioSocial.Items.Clear();

            var exercicios = new BindingList<DatasExerciciosSociais>();
            var exerciciosExibir = new BindingList<DatasExerciciosSociais>();
            Gerenciador.DatasExerciciosSociaisGerenciador datasExercicios = new Gerenciador.DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
            var lista = datasExercicios.Listar();
            foreach (var item in lista)
            {
                if (item.NumeroExercicioSocial != 1)//Não pode adicionar intermediario (formulário final)
                {
                    exercicios.Add(item);
                    exerciciosExibir.Add(item);
                }
            }
            
            // Items come from the binding source, so the combo's SelectedItem is a
            // DatasExerciciosSociais, which is what the exercise handlers cast to.
            cboExercicioSocial.DataSource = exerciciosExibir;
            cboExercicioSocial.ValueMember = "NumeroExercicioSocial";
            cboExercicioSocial.DisplayMember = "DtFimExercicio";

            cboExercicioSocial.SelectedIndex = -1;
        }

        /// <summary>
        /// Selects the exercise whose number equals codigoOpcao. A number below 1, a number not in
        /// the list, or any exception selects the first item instead. Setting the selection raises
        /// SelectedIndexChanged, which pushes the exercise into the manager.
        /// </summary>
        private void SelecionarItemComboExercicioSocial(ComboBoxPadrao combo, int codigoOpcao)
        {
            var lista = new List<DatasExerciciosSociais>();
            for (int i = 0; i < combo.Items.Count; i++)
                lista.Add(((DatasExerciciosSociais)combo.Items[i]));

            try
            {
                if (codigoOpcao < 1)
                    combo.SelectedIndex = 0;
                else
                {
                    var found = lista.Find(delegate(DatasExerciciosSociais d)
                    {
                        return d.NumeroExercicioSocial == codigoOpcao;
                    });
                    if (found == null)
                        combo.SelectedIndex = 0;
                    else
                        combo.SelectedItem = found;
                }
            }
            catch (Exception ex)
            {
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same selection rule as for exercises, matching the option code of a DetalheDominio:
        /// codigo 0 or an unknown code selects index 0. The resulting SelectedIndexChanged pushes
        /// the organ code into the manager.
        /// </summary>
        private void SelecionarItemCombo(ComboBoxPadrao combo, int codigoOpcao)
		{
            var lista = new List<DetalheDominio>();
            for(int i = 0; i < combo.Items.Count; i ++)
                lista.Add((DetalheDominio)combo.Items[i]);
            
			try
			{
				if (codigoOpcao < 1)
					combo.SelectedIndex = 0;
				else
				{
					var found = lista.Find(delegate(DetalheDominio d)
					{
                        return d.Dominio.CodigoOpcao == codigoOpcao;
					});
					if (found == null)
						combo.SelectedIndex = 0;
					else
						combo.SelectedItem = found;
				}
			}
			catch (Exception ex)
			{
				combo.SelectedIndex = 0;
			}
		}

        /// <summary>
        /// Replaces the caption of each label and of the save button with its translated title and
        /// sets the full description as its tooltip.
        /// </summary>
        private void DefinirNomeControles()
        {
            var gruQdroCampGerenciador = new Gerenciador.GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloGruQdroCamp = null;

            int codigoTipoDocumento = 0;
            int versaoLiteral = 0;
            int numeroVersaoGrupoQuadroCampo = 0;

            var listaControlesTexto = new List<Control>();

			listaControlesTexto.Add(lblExercicioSocial);
            listaControlesTexto.Add(lblOrgao);
            listaControlesTexto.Add(lblQuantidade);
            listaControlesTexto.Add(lblValorMaior);
            listaControlesTexto.Add(lblValorMenor);
            listaControlesTexto.Add(lblValorMedio);
            listaControlesTexto.Add(lblObservacao);
            listaControlesTexto.Add(this.bttSalvar);

            string[] tagControle = listaControlesTexto[0].Tag.ToString().Split('_');

            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            versaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Loads the resources for this document's type, literal version and field version;
            // RetornarResource below searches only what this call loaded.
            base.ListarResources(codigoTipoDocumento, versaoLiteral, numeroVersaoGrupoQuadroCampo);

            foreach (var item in listaControlesTexto)
            {
                tituloGruQdroCamp = new TituloGrupoQuadroCampo();
                // The lookup key combines the document type, the MDI parent's current group and
                // quadro order, and the control's Tag, "1" to "8" as set in the designer.
                tituloGruQdroCamp = base.RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), item.Tag.ToString()));
                item.Text = tituloGruQdroCamp.TituloLiteral.DescricaoLiteral;
                ControleToolTip.SetToolTip(item, tituloGruQdroCamp.TituloLiteral.DescricaoCompletaLiteral);
            }
        }

        /// <summary>
        /// The combos are filled before the grid, because CarregarGrid ends in AtualizarTela, which
        /// selects combo items by code and needs the items in place. Captions come before
        /// ConfigurarGrid, which copies them into column headings.
        /// </summary>
        private void ConfigurarTela()
        {
            this.CarregarComboOrgaoDaAdministracao();
            this.CarregarNumeroExercicioSocial();
            this.AtribuirEscalaMoeda();

            DefinirNomeControles();

            this.CarregarGrid();
            this.ConfigurarGrid();

            mtxtValorMaior.MaxLength = 18;
            mtxtValorMedio.MaxLength = 18;
            mtxtValorMenor.MaxLength = 18;
            mtxtQuantidade.MaxLength = 16;
        }

        /// <summary>
        /// All three currency labels show the same currency scale text, read for this document.
        /// </summary>
        void AtribuirEscalaMoeda()
        {
            lblMoeda2.Text = lblMoeda3.Text = lblMoeda.Text = this.EscalaMoeda(_documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Writes the whole grid list through the manager, not just the edited line, and then
        /// reloads the grid from what the manager returns, so the first line is selected again.
        /// </summary>
        public void Salvar()
        {
            _remGerenciador.AtribuirNumeroSequencial(_documento.NumeroSequencialDocumento);
            _remGerenciador.AdicionarList(this.RetornaListaDoGrid());
            _remGerenciador.Salvar();
            this.CarregarGrid();
        }

        /// <summary>
        /// Each grid line is added to the list as a RemuneracaoOrgaoDiretoria, the type that the
        /// manager's AdicionarList takes.
        /// </summary>
        private List<RemuneracaoOrgaoDiretoria> RetornaListaDoGrid()
        {
            var lista = new List<RemuneracaoOrgaoDiretoria>();
            var lstRandomica = dgvRem.DataGridDataSource as BindingList<RemuneracaoTemp>;
            foreach (var item in lstRandomica)
            {
                lista.Add(item);
            }

            return lista;
        }

        /// <summary>
        /// The grid itself takes the line out; here the manager is only told that the data changed.
        /// </summary>
        public void Excluir()
        {
            int linha = dgvRem.LinhaAlteracao;
            var lista = dgvRem.DataGridDataSource as BindingList<RemuneracaoTemp>;
            _remGerenciador.SinalarAlteracao();
        }

        /// <summary>
        /// Resets every field to its empty value and clears its error icon. The quantity becomes
        /// "0", while the three values become "0,00".
        /// </summary>
        public void Limpar()
        {
            cboExercicioSocial.SelectedIndex = -1;
            ProvedorErro.SetError(cboExercicioSocial, string.Empty);
            cmbOrgadoAdm.SelectedIndex = -1;
            ProvedorErro.SetError(cmbOrgadoAdm, string.Empty);
            mtxtValorMaior.Text = "0,00";
            ProvedorErro.SetError(mtxtValorMaior, string.Empty);
            mtxtValorMedio.Text = "0,00";
            ProvedorErro.SetError(mtxtValorMedio, string.Empty);
            mtxtValorMenor.Text = "0,00";
            ProvedorErro.SetError(mtxtValorMenor, string.Empty);
            mtxtQuantidade.Text = "0";
            ProvedorErro.SetError(mtxtQuantidade, string.Empty);
            mtxtObs.Text = "";
            ProvedorErro.SetError(mtxtObs, string.Empty);
			_ocorreuErro = false;
        }

        /// <summary>
        /// VerificarCampos runs each field's push and check first; Validate then raises validation
        /// for the control that has focus.
        /// </summary>
        public void Validar()
        {
            VerificarCampos();
			this.Validate();
        }

        /// <summary>
        /// Calling the combo handlers directly turns an empty selection into an error. The largest
        /// and average values are always re-sent, while the smallest value, the note and the
        /// quantity go through their Validated checks, which send only what differs from the
        /// manager.
        /// </summary>
        private void VerificarCampos()
        {
			cboExercicioSocial_SelectedIndexChanged(cboExercicioSocial, null);            
            cmbOrgaoAdm_SelectedIndexChanged(cmbOrgadoAdm, null);
            mtxtValorMaiorMembro_Leave(mtxtValorMaior, null);
            mtxtValorMedioMembro_Leave(mtxtValorMedio, null);
            mtxtValorMenor_Validated(mtxtValorMenor, null);
            mtxtObservacao_Validated(mtxtObs, null);
            mtxtQuantidadeMembro_Validated(mtxtQuantidade, null);
        }

        /// <summary>
        /// Read from the manager, which SinalarAlteracao sets when lines are added, replaced or
        /// deleted.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _remGerenciador.HouveAlteracao; }
        }

        /// <summary>
        /// Shows the given grid line in the edit fields. An index past the end fills nothing but
        /// still applies the delivered-document lock.
        /// </summary>
        private void AtualizarTela(int selectedIndex)
        {
            var dgv = dgvRem.DataGridView;
            var lstGrid = dgvRem.DataGridDataSource as BindingList<RemuneracaoTemp>;

            if (lstGrid.Count > selectedIndex)
            {
                var remTemp = lstGrid[selectedIndex];
                this.SelecionarItemCombo(cmbOrgadoAdm, (int)remTemp.CodigoOrgaoAdministrador);
                mtxtObs.Text = remTemp.Observacao;
                // Values are formatted with two decimals in the application's culture; in a
                // culture with comma decimals, 1234.5 shows as "1.234,50".
                mtxtValorMaior.Text = Convert.ToDecimal(remTemp.ValorMaiorRemuneracao).ToString("N2", Torvazo.Formularios.Entidades.Idioma.Cultura);
                mtxtValorMedio.Text = Convert.ToDecimal(remTemp.ValorMedioRemuneracao).ToString("N2", Torvazo.Formularios.Entidades.Idioma.Cultura);
                mtxtValorMenor.Text = Convert.ToDecimal(remTemp.ValorMenorRemuneracao).ToString("N2", Torvazo.Formularios.Entidades.Idioma.Cultura);
                mtxtQuantidade.Text = remTemp.QuantidadeMembros.ToString();
                // Each combo selection raises its SelectedIndexChanged, so showing a line also
                // pushes its organ and exercise into the manager.
                this.SelecionarItemComboExercicioSocial(cboExercicioSocial, remTemp.DatasExerciciosSociais.NumeroExercicioSocial);
            }

            this.DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Shows the newly selected row; the row index from the event is used as the list index.
        /// </summary>
        private void dgvRem_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            int idx = e.Row.Index;
            AtualizarTela(idx);
        }
        #endregion
    }
}
