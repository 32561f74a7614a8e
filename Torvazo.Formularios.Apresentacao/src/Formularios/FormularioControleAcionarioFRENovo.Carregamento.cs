/*
 * Loads, validates and resets the shareholder-control form in two areas: the shareholder grid and
 * fields, and the preferred-share grid and fields under the selected shareholder. CarregarCampos
 * calls LimparCampos, copies AcionistaSelecionado into the controls, rebuilds
 * ListaAcoesPreferenciais from its entries and then calls CarregarGrid to rebind the share grid.
 * CarregarGrid binds a list to a grid and then calls the row-selected handler by hand on the first
 * row (or null), so selection-driven state is refreshed without a user click. VerificarErros
 * replays the controls' Leave handlers to collect errors into ProvedorErro and Erros, and
 * LimparCampos puts every control back to its empty or zero default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;
using Label = System.Windows.Forms.Label;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRENovo : FormularioBase, IFormulario
    {
        #region CARREGAMENTO DA GRIDVIEW | CAMPOS

        /// <summary>
        /// Rebinds one or both grids chosen by areaForm; AreaForm.All runs both branches,
        /// shareholders first.
        /// </summary>
        private void CarregarGrid(AreaForm areaForm)
        {
            // The shareholder grid is bound and configured before the selection handler runs, so
            // the handler sees the new rows; with an empty list it is passed a null row instead of
            // indexing Rows[0].
            if (areaForm == AreaForm.All || areaForm == AreaForm.Acionista)
            {
                dtgListaAcionistas.DataGridDataSource = ListaAcionistas;
                ConfigurarGrid(AreaForm.Acionista);

                dtgListaAcionistas_DataGridRowSelected(dtgListaAcionistas,
                                                       new DataGridViewRowStateChangedEventArgs(
                                                           dtgListaAcionistas.DataGridView.Rows.Count == 0
                                                               ? null
                                                               : dtgListaAcionistas.DataGridView.Rows[0],
                                                           DataGridViewElementStates.Selected));

                #region ROTINA: Remoção dos itens duplicados em - CONTROLE ACIONARIO -

                // The cast expects the grid source to be a BindingList of
                // ControleAcionarioAcionistaView and throws InvalidCastException otherwise;
                // removals go through this list so the grid sees them.
                var dataGridViewBindingList = (BindingList<ControleAcionarioAcionistaView>)dtgListaAcionistas.DataGridDataSource;

                // Rg 60 - CONTROLE DO CAPITAL SEGUNDO A PESSOA FÍSICA, JURÍDICA OU INTELIGENCIAL QUE EXERCE O CONTROLE EFETIVO DA COMPANHIA (CEF)
                //         ✗ - REMOVA O REGISTRO ANTERIOR
                List<ControleAcionarioAcionistaView> ca60s = new List<ControleAcionarioAcionistaView>();
                // Copying into a separate List lets FindAll filter by record type without touching
                // the bound list.
                ca60s.AddRange(dataGridViewBindingList);
                ca60s = ca60s.FindAll(member => member.TipoRegistro == TipoControleAcionario.ControleAcionarioControlador);
                if (ca60s.Count > 1)
                {
                    // The id comes from the last record of this type, but the loop below removes
                    // the first record in the whole bound list with that id, whatever its type;
                    // for Controlador records with ids 3 and 7, the first record with id 7 is
                    // removed.
                    int idAcionista = ca60s[ca60s.Count - 1].NumeroIdentificacaoAcionista;
                    foreach (ControleAcionarioAcionistaView ca60 in dataGridViewBindingList)
                        if (ca60.NumeroIdentificacaoAcionista == idAcionista)
                        {
                            // Breaking right after Remove is required: the foreach enumerates the
                            // same list that was just changed, and moving on to the next element
                            // would throw InvalidOperationException. Only one record is removed
                            // per pass.
                            dataGridViewBindingList.Remove(ca60);
                            // Records the removal in the operation dictionary so the deletion is
                            // tracked alongside the grid change.
                            AtualizarDicionarioOperacao(TipoAcaoRealizada.Remover, ca60);
                            break;
                        }
                }

                // RG 40 - PARTICIPANTE DO ACIONISTA CONTROLADOR - INDICAR SE O PARTICIPANTE ACIONISTA CONTROLADOR (CEF)
                //         ✗ - REMOVA O REGISTRO ANTERIOR
                ca60s = new List<ControleAcionarioAcionistaView>();
                // Same pass as above, applied to records of type Outros.
                ca60s.AddRange(dataGridViewBindingList);
                ca60s = ca60s.FindAll(member => member.TipoRegistro == TipoControleAcionario.Outros);
                if (ca60s.Count > 1)
                {
                    int idAcionista = ca60s[ca60s.Count - 1].NumeroIdentificacaoAcionista;
                    foreach (ControleAcionarioAcionistaView ca60 in dataGridViewBindingList)
                        if (ca60.NumeroIdentificacaoAcionista == idAcionista)
                        {
                            dataGridViewBindingList.Remove(ca60);
                            AtualizarDicionarioOperacao(TipoAcaoRealizada.Remover, ca60);
                            break;
                        }
                }

                // RG 90 - INDICAR SE O CONTROLADOR É GRUPO FAMILIAR OU GRUPO MODELO TORVAZO (CEF)
                //         ✗ - REMOVA O REGISTRO ANTERIOR
                ca60s = new List<ControleAcionarioAcionistaView>();
                // Same pass again, applied to records of type Total.
                ca60s.AddRange(dataGridViewBindingList);
                ca60s = ca60s.FindAll(member => member.TipoRegistro == TipoControleAcionario.Total);
                if (ca60s.Count > 1)
                {
                    int idAcionista = ca60s[ca60s.Count - 1].NumeroIdentificacaoAcionista;
                    foreach (ControleAcionarioAcionistaView ca60 in dataGridViewBindingList)
                        if (ca60.NumeroIdentificacaoAcionista == idAcionista)
                        {
                            dataGridViewBindingList.Remove(ca60);
                            AtualizarDicionarioOperacao(TipoAcaoRealizada.Remover, ca60);
                            break;
                        }
                }

                #endregion
            }

            // For the preferred-share area, first adds a preferred-class entry when the selected
            // shareholder needs one, then rebinds the share grid.
            if (areaForm == AreaForm.All || areaForm == AreaForm.AcoesPreferenciais)
            {
                // The single | is a non-short-circuit OR, so both AcionistaParenteSelecionado and
                // AcionistaSelecionado are read and must be non-null. Convert.ToInt64 throws
                // FormatException if the quantity text is not a number. Example: a shareholder of
                // type ControleAcionarioAcionista with quantity "500" and no
                // ControleAcionarioPreferencial entry gets a new one.
                if ((AcionistaParenteSelecionado.NumeroIdentificacaoAcionista == 0 |
                    AcionistaSelecionado.TipoRegistro == TipoControleAcionario.ControleAcionarioAcionista) && Convert.ToInt64(mtxtQuantidadeAcoesPreferenciais.Text) > 0 &&
                    (AcionistaSelecionado.ControlesAcionariosPreferenciais.Count == 0 || !AcionistaSelecionado.ControlesAcionariosPreferenciais.Exists(member => member.TipoClasseControleAcionario == TipoControleAcionarioClasse.ControleAcionarioPreferencial)))
                {
                    // The new entry takes the current Documento and a sequence number from NewId
                    // over the shareholder's existing entries. It is added both to the bound list
                    // and to the shareholder's own list, so grid and entity stay in step.
                    ControleAcionarioPreferencialView novaAcaoPreferencial = new ControleAcionarioPreferencialView();
                    novaAcaoPreferencial.Documento = Documento;
                    novaAcaoPreferencial.NumeroSequencialClassePreferencial = NewId(AcionistaSelecionado.ControlesAcionariosPreferenciais);
                    novaAcaoPreferencial.TipoClasseControleAcionario = TipoControleAcionarioClasse.ControleAcionarioPreferencial;
                    ListaAcoesPreferenciais.Add(novaAcaoPreferencial);
                    AcionistaSelecionado.ControlesAcionariosPreferenciais.Add(novaAcaoPreferencial);
                    ConfigurarGrid(AreaForm.AcoesPreferenciais);
                    // Selects the first share row only when one exists, because this call passes
                    // Rows[0] without a null fallback.
                    if (dtgListaAcoes.DataGridView.Rows.Count > 0)
                        dtgListaAcoes_DataGridRowSelected(dtgListaAcoes,
                                                       new DataGridViewRowStateChangedEventArgs(
                                                           dtgListaAcoes.DataGridView.Rows[0],
                                                           DataGridViewElementStates.Selected));

                }
                // Rebinds whether or not an entry was added, so the grid always shows the current
                // ListaAcoesPreferenciais.
                dtgListaAcoes.DataGridDataSource = ListaAcoesPreferenciais;
                ConfigurarGrid(AreaForm.AcoesPreferenciais);

                dtgListaAcoes_DataGridRowSelected(dtgListaAcoes,
                                                  new DataGridViewRowStateChangedEventArgs(
                                                      dtgListaAcoes.DataGridView.Rows.Count == 0
                                                          ? null
                                                          : dtgListaAcoes.DataGridView.Rows[0],
                                                      DataGridViewElementStates.Selected));
            }
        }

        /// <summary>
        /// Fills the controls for the chosen area from the current selection. Each area is cleared
        /// first, so with a null selection the fields are left at their defaults.
        /// </summary>
        private void CarregarCampos(AreaForm areaForm)
        {
            if (areaForm == AreaForm.All || areaForm == AreaForm.Acionista)
            {
                LimparCampos(AreaForm.Acionista);

                if (AcionistaSelecionado != null)
                {
                    // Wraps the entity in a view object only to read NomeDoAcionista from it.
                    ControleAcionarioAcionistaView controle = new ControleAcionarioAcionistaView(AcionistaSelecionado);

                    txtNomeAcionista.Text = controle.NomeDoAcionista;
                    // The person-type radio buttons mean something only for
                    // ControleAcionarioAcionista records; for other record types both are
                    // unchecked.
                    if (AcionistaSelecionado.TipoRegistro == TipoControleAcionario.ControleAcionarioAcionista)
                    {
                        rdbPessoaFisica.Checked = AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Fisica;
                        rdbPessoaJuridica.Checked = AcionistaSelecionado.Pessoa.TipoPessoa == TipoPessoa.Juridica;
                    }
                    else
                    {
                        rdbPessoaFisica.Checked = false;
                        rdbPessoaJuridica.Checked = false;
                    }
                    // Read with no null check, so AcionistaSelecionado.Pessoa must be set for
                    // every record type.
                    mtxtCpfCnpj.Text = AcionistaSelecionado.Pessoa.IdentificacaoPessoa;

                    // DateTime.MinValue marks an unset date; in that case the field keeps the
                    // empty text set by LimparCampos.
                    if (AcionistaSelecionado.DataUltimaAlteracao != DateTime.MinValue)
                        mtxtDataUltimaAlteracao.Text = AcionistaSelecionado.DataUltimaAlteracao.ToString("dd/MM/yyyy");

                    if (AcionistaSelecionado.DataComposicaoCapitalSocial != DateTime.MinValue)
                        mtxtDataComposicaoCapitalSocial.Text = AcionistaSelecionado.DataComposicaoCapitalSocial.ToString("dd/MM/yyyy");

                    txtNacionalidade.Text = AcionistaSelecionado.Nacionalidade;
                    if (AcionistaSelecionado.Estado == null)
                        txtUF.Text = "";
                    else
                    txtUF.Text = AcionistaSelecionado.Estado.SiglaEstado;
                    // Quantities use default ToString, while percentages use six fixed decimals:
                    // 12.5 is shown as "12.500000", with the current culture's decimal separator.
                    mtxtQuantidadeAcoesOrdinarias.Text = AcionistaSelecionado.QuantidadeAcoesOrdinarias.ToString();
                    mtxtQuantidadeAcoesPreferenciais.Text = AcionistaSelecionado.QuantidadeAcoesPreferenciais.ToString();
                    mtxtQuantidadeTotalAcoes.Text = AcionistaSelecionado.QuantidadeTotalAcoes.ToString();
                    mtxtPercentualAcoesOrdinarias.Text = AcionistaSelecionado.PercentualAcoesOrdinarias.ToString("0.000000");
                    mtxtPercentualAcoesPreferenciais.Text = AcionistaSelecionado.PercentualAcoesPreferenciais.ToString("0.000000");
                    mtxtPercentualTotalAcoes.Text = AcionistaSelecionado.PercentualTotalAcoes.ToString("0.000000");
                    // Combos are selected by the integer value of the enum held on the entity.
                    SelecionarItemCombo(cboControlador, (Int32)AcionistaSelecionado.AcionistaControlador);
                    SelecionarItemCombo(cboParticipante, (Int32)AcionistaSelecionado.ParticipanteAcionista);

                    // ConvertAll builds new view objects from the entity's entries. The binding
                    // list is new on every load, so ListChanged is subscribed on this fresh
                    // instance; any earlier list is replaced rather than reused.
                    List<ControleAcionarioPreferencialView> preferenciais = AcionistaSelecionado.ControlesAcionariosPreferenciais.ConvertAll(member => new ControleAcionarioPreferencialView(member));
                    ListaAcoesPreferenciais = new BindingList<ControleAcionarioPreferencialView>(preferenciais);
                    ListaAcoesPreferenciais.ListChanged += ListaAcoesPreferenciais_ListChanged;

                    // Rebinds the share grid to the list just built, which may also add a missing
                    // preferred-class entry as described in CarregarGrid.
                    CarregarGrid(AreaForm.AcoesPreferenciais);
                }
            }
            if (areaForm == AreaForm.All || areaForm == AreaForm.AcoesPreferenciais)
            {
                LimparCampos(AreaForm.AcoesPreferenciais);
                if (AcaoPreferencialSelecionada != null)
                {
                    // The share-class combo can be edited only when the selected entry is of class
                    // ControleAcionarioOrdinaria; for the preferred class it is shown read-only.
                    cboClasseAcao.Enabled = AcaoPreferencialSelecionada.TipoClasseControleAcionario == TipoControleAcionarioClasse.ControleAcionarioOrdinaria;
                    SelecionarItemCombo(cboClasseAcao, Convert.ToInt32(AcaoPreferencialSelecionada.CodigoClasseAcaoPreferencial));
                    mtxtPercentualAcoes.Text = AcaoPreferencialSelecionada.PercentualAcao.ToString("0.000000");
                    mtxtQuantidadeAcoes.Text = AcaoPreferencialSelecionada.QuantidadeAcao.ToString();
                }
            }
        }

        /// <summary>
        /// Convenience overload that loads both areas.
        /// </summary>
        private void CarregarCampos()
        {
            CarregarCampos(AreaForm.All);
        }

        #endregion

        #region VERIFICARERROS
        /// <summary>
        /// Gera os Errores dentro das variáveis Erros;
        /// Além de incluí-lo no provedor de erros do formulário
        /// </summary>
        private Boolean VerificarErros()
        {
            // Order matters: the Acionista pass clears ProvedorErro and Erros before validating,
            // so running it second would erase errors from the preferred-share pass. Exceptions
            // from either pass are swallowed, and whatever PossuiErros holds is returned.
            try
            {
                VerificarErros(AreaForm.Acionista);
                VerificarErros(AreaForm.AcoesPreferenciais);
            }
            catch
            {
            }
            return PossuiErros;
        }

        /// <summary>
        /// Validates one area by running the same Leave handlers the controls use on focus loss, so
        /// typed-in and programmatic checks stay identical.
        /// </summary>
        private Boolean VerificarErros(AreaForm areaForm)
        {
            if (areaForm == AreaForm.Acionista)
            {
                try
                {
                    // Clears earlier errors so the result reflects only this run; any area
                    // validated before this call loses its errors.
                    ProvedorErro.Clear();
                    Erros.Clear();

                    txtNomeAcionista_Leave(txtNomeAcionista, EventArgs.Empty);
                    mtxtCpfCnpj_Leave(mtxtCpfCnpj, EventArgs.Empty);
                    txtNacionalidade_Leave(txtNacionalidade, EventArgs.Empty);
                    txtUF_Leave(txtUF, EventArgs.Empty);
                    cboParticipante_Leave(cboParticipante, EventArgs.Empty);
                    cboControlador_Leave(cboControlador, EventArgs.Empty);
                    mtxtDataComposicaoCapitalSocial_Leave(mtxtDataComposicaoCapitalSocial, EventArgs.Empty);
                    mtxtDataUltimaAlteracao_Leave(mtxtDataUltimaAlteracao, EventArgs.Empty);
                    mtxtQuantidadeAcoesOrdinarias_Leave(mtxtQuantidadeAcoesOrdinarias, EventArgs.Empty);
                    mtxtQuantidadeAcoesPreferenciais_Leave(mtxtQuantidadeAcoesPreferenciais, EventArgs.Empty);
                    mtxtQuantidadeTotalAcoes_Leave(mtxtQuantidadeTotalAcoes, EventArgs.Empty);
                    mtxtPercentualAcoesOrdinarias_Leave(mtxtPercentualAcoesOrdinarias, EventArgs.Empty);
                    mtxtPercentualAcoesPreferenciais_Leave(mtxtPercentualAcoesPreferenciais, EventArgs.Empty);
                    mtxtPercentualTotalAcoes_Leave(mtxtPercentualTotalAcoes, EventArgs.Empty);

                    // If a handler throws, the catch still returns PossuiErros with the errors
                    // gathered up to that point.
                    return PossuiErros;
                }
                catch
                {
                    return PossuiErros;
                }
            }

            if (areaForm == AreaForm.AcoesPreferenciais)
            {
                // Runs the combo's own Leave check first. The list is copied so the duplicate
                // checks below work on a snapshot of the bound list.
                cboClasseAcao_Leave(cboClasseAcao, EventArgs.Empty);
                List<ControleAcionarioPreferencialView> todasAcoes = new List<ControleAcionarioPreferencialView>(ListaAcoesPreferenciais);
                // SelectedItem.ToString() throws NullReferenceException when nothing is selected;
                // a blank entry skips the duplicate check.
                if (cboClasseAcao.SelectedItem.ToString().Trim() != String.Empty)
                {
                    // Called with no exception before the duplicate test, so the combo's error
                    // state is reset for this check.
                    TratarErrorOnLeave(cboClasseAcao, null);
                    // For a new entry, any existing entry with the same class code is a duplicate,
                    // and the method returns true at once.
                    if (NovoItem(AreaForm.AcoesPreferenciais))
                    {
                        if (todasAcoes.Exists(member => member.CodigoClasseAcaoPreferencial == ((DetalheDominio)cboClasseAcao.SelectedItem).Dominio.CodigoOpcao))
                        {
                            TratarErrorOnLeave(cboClasseAcao, new Exception("Ação preferencial já cadastrada"));
                            return true;
                        }
                    }
                    else
                        if (todasAcoes.Exists(member => member.NumeroSequencialClassePreferencial != AcaoPreferencialSelecionada.NumeroSequencialClassePreferencial && member.CodigoClasseAcaoPreferencial == ((DetalheDominio)cboClasseAcao.SelectedItem).Dominio.CodigoOpcao))
                        {
                            TratarErrorOnLeave(cboClasseAcao, new Exception("Ação preferencial já cadastrada"));
                            return true;
                        }
                }
            }
            // With no duplicate found, the result is whatever PossuiErros reports.
            return PossuiErros;
        }
        #endregion

        #region LIMPAR CAMPOS DOS DADOS
        /// <summary>
        /// Convenience overload that resets both areas.
        /// </summary>
        private void LimparCampos()
        {
            LimparCampos(AreaForm.All);
        }
        
        /// <summary>
        /// Resets controls to their defaults; the error provider is cleared for any area.
        /// </summary>
        private void LimparCampos(AreaForm areaForm)
        {
            ProvedorErro.Clear();
            if (areaForm == AreaForm.All || areaForm == AreaForm.Acionista)
            {
                txtNomeAcionista.Text = String.Empty;
                mtxtDataUltimaAlteracao.Text = String.Empty;
                mtxtDataComposicaoCapitalSocial.Text = string.Empty;
                txtNacionalidade.Text = string.Empty;
                txtUF.Text = string.Empty;
                mtxtCpfCnpj.Text = String.Empty;
                // Quantities reset to "0" and percentages to zero with six decimals, matching the
                // formats CarregarCampos writes, so a cleared form looks like a loaded all-zero
                // record.
                mtxtQuantidadeTotalAcoes.Text = "0";
                mtxtQuantidadeAcoesPreferenciais.Text = "0";
                mtxtQuantidadeAcoesOrdinarias.Text = "0";
                mtxtPercentualAcoesOrdinarias.Text = Convert.ToDouble(0).ToString("0.000000");
                mtxtPercentualAcoesPreferenciais.Text = Convert.ToDouble(0).ToString("0.000000");
                mtxtPercentualTotalAcoes.Text = Convert.ToDouble(0).ToString("0.000000");
                cboControlador.ResetText();
                cboParticipante.ResetText();
                // Defaults to individual person (Física) being checked.
                rdbPessoaFisica.Checked = true;
                rdbPessoaJuridica.Checked = false;
            }
            if (areaForm == AreaForm.All || areaForm == AreaForm.AcoesPreferenciais)
            {
                // ResetText clears the displayed combo text.
                cboClasseAcao.ResetText();
                mtxtPercentualAcoes.Text = Convert.ToDouble(0).ToString("0.000000");
                mtxtQuantidadeAcoes.Text = "0";
            }
        }
        #endregion
    }
}
