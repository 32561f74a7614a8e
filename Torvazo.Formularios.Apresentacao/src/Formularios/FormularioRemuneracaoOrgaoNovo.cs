/*
 * Windows Forms screen for editing a document's rows, one per administration body and fiscal year,
 * each holding member counts, three remuneration values and an observation, kept in a grid bound
 * to a BindingList of RemuneracaoNovoTemp. On Load it builds a Documento from the MDI parent's
 * selected document, fills both combos, translates the captions and loads the grid through
 * RemuneracaoOrgaosNovoGerenciador. Each input pushes its text to that manager from a Leave,
 * Validated or SelectedIndexChanged handler, showing failures through ProvedorErro and raising the
 * shared _ocorreuErro flag. The grid's Salvar copies the fields into a new row after a duplicate
 * check on body plus fiscal year. The form's Salvar hands every grid row to the manager, saves and
 * reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Formularios;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public class FormularioRemuneracaoOrgaoNovo : FormularioBase, Torvazo.Formularios.Apresentacao.Interface.IFormulario
    {
        #region Atributos
        //variável usada para armazenar os dados da orgão de administração
        private RemuneracaoOrgaosNovoGerenciador _remGerenciador;
        /// <summary>
        /// Built by PopularObjetos during Load from the MDI parent's selected document; its number,
        /// type, literal versions and delivery protocol are read by the later loading steps and by
        /// the save path.
        /// </summary>
        private Documento _documento = null;
        /// <summary>
        /// Shared error flag: every field handler sets it true on failure and none sets it back, so
        /// within this form only the grid's Salvar (before validating) and Limpar reset it to
        /// false.
        /// </summary>
        private bool _ocorreuErro = false;
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroLabel lblExercicioSocial;
        private ComboBoxPadrao cboExercicioSocial;
        private MetroFramework.Controls.MetroLabel lblOrgao;
        private ComboBoxPadrao cmbOrgadoAdm;
        private MetroFramework.Controls.MetroLabel lblMoeda;
        private TextBoxValor mtxtValorMaior;
        private MetroFramework.Controls.MetroLabel lblValorMaior;
        private MetroFramework.Controls.MetroLabel lblQuantidade;
        private MetroFramework.Controls.MetroLabel lblMoeda2;
        private TextBoxValor mtxtValorMenor;
        private MetroFramework.Controls.MetroLabel lblValorMenor;
        private MetroFramework.Controls.MetroLabel lblMoeda3;
        private TextBoxValor mtxtValorMedio;
        private MetroFramework.Controls.MetroLabel lblValorMedio;
        /// <summary>
        /// Its DataGridDataSource is cast to BindingList&lt;RemuneracaoNovoTemp&gt; throughout, and
        /// LinhaSelecionada -1 is read as "new row" by the grid's Salvar.
        /// </summary>
        private GridViewCustomizado dgvRem;
        private ButtonPadrao bttSalvar;
        private TextBoxPadrao mtxtObs;
        private MetroFramework.Controls.MetroLabel lblObservacao;
        private TextBoxValor mtxtQuantidade;
        private TextBoxValor mtxtMembrosRemunerados;
        private MetroFramework.Controls.MetroLabel lblMembrosRemunerados; 
        #endregion

        #region Construtores

        /// <summary>
        /// Cria uma nova instância da classe.
        /// </summary>
        public FormularioRemuneracaoOrgaoNovo()
        {
            // Only builds the controls and wires the handlers; all loading happens in Load, since
            // it reads MdiParent.
            InitializeComponent();
        }

        #endregion

        #region Métodos

        #region Métodos Privados
        //Popula a tela com as informações do documento
        private void PopularObjetos()
        {

            // A fresh Documento on each call, copying just the selected document's number and
            // company registration from the MDI parent; the rest is queried below through
            // DocumentoGerenciador keyed by that number.
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;

            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            // The delivery protocol is what Load and AtualizarTela pass to
            // DesabilitarCamposDocumentoEntregue.
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
        }

        //Chamada no Load do formulário
        //Instancia o Gerenciador e chama o método que faz o carregamento inicial
        private void FormularioRem_Load(object sender, EventArgs e)
        {
            try
            {
                // The manager is created first because the combo and text handlers that loading
                // fires write into it.
                _remGerenciador = new RemuneracaoOrgaosNovoGerenciador(((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento);
                // Set true just for the span of PopularObjetos and ConfigurarTela, whose combo
                // selections and grid loading fire the same handlers that assign values to the
                // manager.
                _remGerenciador.CarregamentoInicial = true;

                // PopularObjetos must precede ConfigurarTela: the fiscal year list, the currency
                // labels and the translated captions all read _documento.
                PopularObjetos();
                ConfigurarTela();

                _remGerenciador.CarregamentoInicial = false;

                // EstaCarregando stays true from here until FormularioRem_Shown clears it.
                dgvRem.EstaCarregando = true;

                // CarregarNumeroExercicioSocial leaves the combo at index -1, and a change to -1
                // runs the handler with no selection, which sets an error; when the first grid row
                // did not reselect a year, that icon would otherwise remain.
                ProvedorErro.SetError(cboExercicioSocial, string.Empty);

                // These run after ConfigurarTela and override its limits: the final MaxLength is
                // 17 for the quantity and 20 for the three value boxes, while
                // mtxtMembrosRemunerados keeps the 16 set there.
                mtxtQuantidade.MaxLength = 17;
                mtxtValorMaior.MaxLength = 20;
                mtxtValorMenor.MaxLength = 20;
                mtxtValorMedio.MaxLength = 20;

                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shown fires after Load, ending the loading span started by EstaCarregando = true.
        /// </summary>
        private void FormularioRem_Shown(object sender, EventArgs e)
        {
            dgvRem.EstaCarregando = false;
        }

        #region Validações
        #region Combo Exercicio Social

        /// <summary>
        /// Pushes the chosen fiscal year number to the manager. A null selection is turned into
        /// ValorInvalidoExcecao and caught at once, so it follows the same path as a manager error:
        /// translated literal on the combo and _ocorreuErro set. A year number of 0 or less is
        /// neither stored nor flagged.
        /// </summary>
        private void cboExercicioSocial_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cbo, string.Empty);


            try
            {
                if (cbo.SelectedItem != null)
                {
                    int i = ((DatasExerciciosSociais)cbo.SelectedItem).NumeroExercicioSocial;
                    if (i > 0)
                    {
                        _remGerenciador.AtribuirNumeroExercicioSocial(i);
                    }
                }
                else
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            catch (ValorInvalidoExcecao ex)
            {
                // ValorInvalidoExcecao carries a literal key that is translated here; any other
                // exception shows its message as it is.
                ProvedorErro.SetError(cbo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex2)
            {
                ProvedorErro.SetError(cbo, ex2.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Re-runs the change handler only when a year is selected and differs from the manager's;
        /// e.g. the combo on year 3 while the manager holds 2 pushes 3, while equal numbers do
        /// nothing.
        /// </summary>
        private void cboExercicioSocial_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;

            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (((DatasExerciciosSociais)cbo.SelectedItem).NumeroExercicioSocial
                    != _remGerenciador.RetornarNumeroExercicioSocial())
                {
                    cboExercicioSocial_SelectedIndexChanged(sender, e);
                }

            }
        } 
        #endregion

        #region Orgão da Administracao
        /// <summary>
        /// Same check as for the fiscal year but compared as text: CodigoOpcao 2 becomes "2" and is
        /// matched against the manager's code string.
        /// </summary>
        private void cmbOrgaoAdm_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;
            if (cbo.SelectedIndex > -1 && !string.IsNullOrEmpty(cbo.Text))
            {
                if (!Convert.ToString(((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao)
                    .Equals(_remGerenciador.RetornarCodigoOrgaoAdministracao()))
                {
                    cmbOrgaoAdm_SelectedIndexChanged(sender, e);
                }

            }
        }

        /// <summary>
        /// Mirrors the fiscal year handler for the administration body, passing CodigoOpcao to the
        /// manager as a string; codes of 0 or less are ignored.
        /// </summary>
        private void cmbOrgaoAdm_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao cbo = (ComboBoxPadrao)sender;
            ProvedorErro.SetError(cbo, string.Empty);
            try
            {
                if (cbo.SelectedItem != null)
                {
                    int i = ((DetalheDominio)cbo.SelectedItem).Dominio.CodigoOpcao;
                    if (i > 0)
                    {
                        _remGerenciador.AtribuirCodigoAdministracao(i.ToString());
                    }
                }
                else
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(cbo, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex2)
            {
                ProvedorErro.SetError(cbo, ex2.Message);
                _ocorreuErro = true;
            }
        } 
        #endregion

        #region Quantidade

        /// <summary>
        /// Hands the raw text to the manager; the icon is cleared first so a value the manager now
        /// accepts drops the old message.
        /// </summary>
        private void mtxtQuantidadeMembro_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtQuantidade, string.Empty);
            try
            {
                _remGerenciador.AtribuirQuantidadeMembroOrgao(mtxtQuantidade.Text);
                if (_ocorreuErro == false)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtQuantidade, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex2)
            {
                ProvedorErro.SetError(mtxtQuantidade, ex2.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Re-pushes only when the manager holds nothing yet or a different value, compared trimmed
        /// and case-insensitive; e.g. manager "5" and text " 5 " match, so nothing is sent.
        /// InitializeComponent wires no event to the quantity box; VerificarCampos calls this
        /// handler.
        /// </summary>
        private void mtxtQuantidadeMembro_Validated(object sender, EventArgs e)
        {

            string qtdMembro = _remGerenciador.RetornarQuantidadeMembroOrgao();
            if (string.IsNullOrEmpty(qtdMembro)) mtxtQuantidadeMembro_Leave(sender, e);
            else if (!qtdMembro.Trim().ToUpperInvariant().Equals(mtxtQuantidade.Text.Trim().ToUpperInvariant())) mtxtQuantidadeMembro_Leave(sender, e);
        }

        /// <summary>
        /// Same pattern for the number of paid members, reached from VerificarCampos and from the
        /// Validated handler below.
        /// </summary>
        private void mtxtQtdMembrosRemunerados_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtQuantidade, string.Empty);
            try
            {
                _remGerenciador.AtribuirQtdMembrosRemuneradosOrgao(mtxtMembrosRemunerados.Text);
                if (_ocorreuErro == false)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtMembrosRemunerados, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex2)
            {
                ProvedorErro.SetError(mtxtMembrosRemunerados, ex2.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Same comparison as the quantity's Validated handler, against the paid-members value the
        /// manager holds.
        /// </summary>
        private void mtxtQtdMembrosRemunerados_Validated(object sender, EventArgs e)
        {

            string qtdMembro = _remGerenciador.RetornarQtdMembrosRemuneradosOrgao();
            if (string.IsNullOrEmpty(qtdMembro)) mtxtQtdMembrosRemunerados_Leave(sender, e);
            else if (!qtdMembro.Trim().ToUpperInvariant().Equals(mtxtMembrosRemunerados.Text.Trim().ToUpperInvariant())) mtxtQtdMembrosRemunerados_Leave(sender, e);
        } 
        #endregion

        #region Valor Maior Remuneracao

        /// <summary>
        /// Hands the text to the manager. This box has both Leave and Validated wired, so a focus
        /// change runs Leave first and then Validated, which pushes again only if the manager
        /// disagrees.
        /// </summary>
        private void mtxtValorMaiorMembro_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtValorMaior, string.Empty);
            try
            {
                _remGerenciador.AtribuirValorMaiorRemuneracao(mtxtValorMaior.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtValorMaior, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex2)
            {
                ProvedorErro.SetError(mtxtValorMaior, ex2.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Compares trimmed, upper-cased text with the manager's value; e.g. "1.000,00" against
        /// "1.000,00" is equal and skips the call.
        /// </summary>
        private void mtxtValorMaior_Validated(object sender, EventArgs e)
        {
            string valorMaiorRemuneracao = _remGerenciador.RetornarValorMaiorRemuneracao();
            if (string.IsNullOrEmpty(valorMaiorRemuneracao)) mtxtValorMaiorMembro_Leave(sender, e);
            else if (!valorMaiorRemuneracao.Trim().ToUpperInvariant().Equals(mtxtValorMaior.Text.Trim().ToUpperInvariant())) mtxtValorMaiorMembro_Leave(sender, e);
        } 
        #endregion

        #region Valor Menor Remuneracao

        /// <summary>
        /// Same pattern as the highest value, for the lowest value box.
        /// </summary>
        private void mtxtValorMenorMembro_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtValorMenor, string.Empty);
            try
            {
                _remGerenciador.AtribuirValorMenorRemuneracao(mtxtValorMenor.Text);

                if (_ocorreuErro == false)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtValorMenor, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex2)
            {
                ProvedorErro.SetError(mtxtValorMenor, ex2.Message);
                _ocorreuErro = true;
            }
        }

        private void mtxtValorMenor_Validated(object sender, EventArgs e)
        {
            string valorMenorRemuneracao = _remGerenciador.RetornarValorMenorRemuneracao();
            if (string.IsNullOrEmpty(valorMenorRemuneracao)) mtxtValorMenorMembro_Leave(sender, e);
            else if (!valorMenorRemuneracao.Trim().ToUpperInvariant().Equals(mtxtValorMenor.Text.Trim().ToUpperInvariant())) mtxtValorMenorMembro_Leave(sender, e);
        } 
        #endregion

        #region Valor Medio Remuneracao

        /// <summary>
        /// Same pattern for the average value, through AtribuirValorMediaRemuneracao.
        /// </summary>
        private void mtxtValorMedioMembro_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtValorMedio, string.Empty);
            try
            {
                _remGerenciador.AtribuirValorMediaRemuneracao(mtxtValorMedio.Text);

                if (_ocorreuErro == false)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtValorMedio, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex2)
            {
                ProvedorErro.SetError(mtxtValorMedio, ex2.Message);
                _ocorreuErro = true;
            }
        }

        private void mtxtValorMedio_Validated(object sender, EventArgs e)
        {

            string valorMedioRemuneracao = _remGerenciador.RetornarValorMediaRemuneracao();
            if (string.IsNullOrEmpty(valorMedioRemuneracao)) mtxtValorMedioMembro_Leave(sender, e);
            else if (!valorMedioRemuneracao.Trim().ToUpperInvariant().Equals(mtxtValorMedio.Text.Trim().ToUpperInvariant())) mtxtValorMedioMembro_Leave(sender, e);

        } 
        #endregion

        #region Observacao

        /// <summary>
        /// Pushes the observation text, which the box limits to 4000 characters.
        /// </summary>
        private void mtxtObservacao_Leave(object sender, EventArgs e)
        {
            ProvedorErro.SetError(mtxtObs, string.Empty);
            try
            {
                _remGerenciador.AtribuirDescricaoRemuneracaoOrgao(mtxtObs.Text);

                if (_ocorreuErro == false)
                    _ocorreuErro = false;
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(mtxtObs, LiteralTraduzida(ex.Message).DescricaoLiteral);
                _ocorreuErro = true;
            }
            catch (Exception ex2)
            {
                ProvedorErro.SetError(mtxtObs, ex2.Message);
                _ocorreuErro = true;
            }
        }

        /// <summary>
        /// Because the comparison ignores case, an edit that only changes letter case is not pushed
        /// from here; it reaches the manager through the Leave handler, which always pushes.
        /// </summary>
        private void mtxtObservacao_Validated(object sender, EventArgs e)
        {

            string descricaoRemuneracaoOrgao = _remGerenciador.RetornarDescricaoRemuneracaoOrgao();
            if (string.IsNullOrEmpty(descricaoRemuneracaoOrgao)) mtxtObservacao_Leave(sender, e);
            else if (!descricaoRemuneracaoOrgao.Trim().ToUpperInvariant().Equals(mtxtObs.Text.Trim().ToUpperInvariant())) mtxtObservacao_Leave(sender, e);
        } 
        #endregion

        /// <summary>
        /// Empty handler; ConfigurarGrid detaches and reattaches it around its column setup.
        /// </summary>
        private void gridViewRem_DataGridCellClick(object sender, DataGridViewCellEventArgs e)
            {
            }

        #endregion

        #region Opção Salvar do Grid
        /// <summary>
        /// Resets the shared flag, validates every field and goes on only if no handler raised it,
        /// which means both combos have a selection for the casts below. The row is built fresh
        /// from the controls; decimal.Parse uses the thread's current culture, so the texts must be
        /// in that culture's number format.
        /// </summary>
        private void gridViewRemuneracao_BotaoSalvarClick(object sender, EventArgs e)
        {
            _ocorreuErro = false;
            Validar();
            if (!_ocorreuErro)
            {
                Dominio i = ((DetalheDominio)cmbOrgadoAdm.SelectedItem).Dominio;
                long codigoIndicadorAutorizado = i.CodigoOpcao;
                int numeroExercicio = ((DatasExerciciosSociais)cboExercicioSocial.SelectedItem).NumeroExercicioSocial;
                
                RemuneracaoNovoTemp temp = new RemuneracaoNovoTemp(_documento.NumeroSequencialDocumento);
                temp.CodigoOrgaoAdministrador = codigoIndicadorAutorizado;
                temp.DatasExerciciosSociais.NumeroExercicioSocial = numeroExercicio;
                temp.QuantidadeMembros = decimal.Parse(mtxtQuantidade.Text);
                temp.QtdMembrosRemunerados = decimal.Parse(mtxtMembrosRemunerados.Text); 
                temp.ValorMaiorRemuneracao = decimal.Parse(mtxtValorMaior.Text);
                temp.ValorMedioRemuneracao = decimal.Parse(mtxtValorMedio.Text);
                temp.ValorMenorRemuneracao = decimal.Parse(mtxtValorMenor.Text);
                temp.Observacao = mtxtObs.Text;

                bool res = false;

                // LinhaSelecionada -1 means a new row, checked against all rows; otherwise the
                // selected row is left out so it can be saved over itself.
                if (dgvRem.LinhaSelecionada == -1)
                {
                    if (VerificarExistenciaNaGrid(temp))
                    {
                        res = true;
                    }
                }
                else
                {
                    if (VerificarExistenciaNaGrid(temp, dgvRem.LinhaSelecionada))
                    {
                        res = true;
                    }
                }

                if (res == true)
                {
                    // A duplicate body and year only shows this error; the grid and the manager
                    // are left unchanged.
                    Exception ex = new Exception(string.Format("O quadro já contém os campos {0}, {1}",
                        temp.DescricaoOrgaoAdministrador, temp.DescricaoExercicioSocial));
                    ExibirMensagens.Erro(this.MdiParent, this.Text, ex.Message, ex);
                }
                else
                {
                    // Replaces the selected row or appends, then selects the last row in either
                    // case; e.g. editing row 0 of 3 moves the selection to row 2.
                    AdicionarAtualizaGrid(temp);

                    BindingList<RemuneracaoNovoTemp> list = dgvRem.DataGridDataSource
                        as BindingList<RemuneracaoNovoTemp>;

                    int selectedIndex = -1;

                    if (list.Count > 0)
                    {
                        selectedIndex = list.Count - 1;
                    }
                    dgvRem.SelecionarItem(selectedIndex);
                    // Reports the grid edit to the manager, whose HouveAlteracao property gates
                    // bttSalvar_Click.
                    _remGerenciador.SinalarAlteracao();
                }
            }
        }

        /// <summary>
        /// Duplicate check when editing: it works on a copy so that removing the edited row leaves
        /// the bound list alone. E.g. rows (body 2, year 3) and (5, 3), editing row 0 to (5, 3):
        /// the copy holds only (5, 3), so it returns true. An index at or past the end skips the
        /// check and returns false.
        /// </summary>
        private bool VerificarExistenciaNaGrid(RemuneracaoNovoTemp remTemp, int exceptIndex)
        {
            bool impossivel = false;
            BindingList<RemuneracaoNovoTemp> source = dgvRem.DataGridDataSource as BindingList<RemuneracaoNovoTemp>;
            BindingList<RemuneracaoNovoTemp> copyList = new BindingList<RemuneracaoNovoTemp>(new List<RemuneracaoNovoTemp>(source));
            if (copyList.Count > exceptIndex)
            {
                copyList.RemoveAt(exceptIndex);
                foreach (RemuneracaoNovoTemp ret in copyList)
                {
                    if ((ret.CodigoOrgaoAdministrador == remTemp.CodigoOrgaoAdministrador &&
                        ret.DatasExerciciosSociais.NumeroExercicioSocial == remTemp.DatasExerciciosSociais.NumeroExercicioSocial))
                    {
                        impossivel = true;
                    }
                }
            }
            return impossivel;
        }

        /// <summary>
        /// Duplicate check for a new row: true when any bound row has the same body code and fiscal
        /// year number; the other fields are not compared.
        /// </summary>
        private bool VerificarExistenciaNaGrid(RemuneracaoNovoTemp remTemp)
        {
            bool impossivel = false;
            BindingList<RemuneracaoNovoTemp> source = dgvRem.DataGridDataSource as BindingList<RemuneracaoNovoTemp>;

            if (remTemp == null) throw new ArgumentNullException("remTemp");

            foreach (RemuneracaoNovoTemp ret in source)
            {
                if ((ret.CodigoOrgaoAdministrador == remTemp.CodigoOrgaoAdministrador &&
                    ret.DatasExerciciosSociais.NumeroExercicioSocial == remTemp.DatasExerciciosSociais.NumeroExercicioSocial))
                {
                    impossivel = true;
                }
            }

            return impossivel;

        }

        /// <summary>
        /// The edited item replaces the selected row, and a new one is
        /// appended. A null data source, or a selected row past the end, changes nothing.
        /// </summary>
        private void AdicionarAtualizaGrid(RemuneracaoNovoTemp remTemp)
        {
            BindingList<RemuneracaoNovoTemp> source = dgvRem.DataGridDataSource as BindingList<RemuneracaoNovoTemp>;
            if (source == null)
                return;

            // The save handler always passes a newly built instance (no equality of its own): a
            // selected row is the one being edited, and no selection (-1, after Incluir) is a new one.
            if (dgvRem.LinhaSelecionada != -1)
            {
                if (source.Count > dgvRem.LinhaSelecionada)
                {
                    // Index assignment on a BindingList raises ListChanged, so the bound grid
                    // shows the new values in the same position.
                    source[dgvRem.LinhaSelecionada] = remTemp;
                }
            }
            else
            {
                source.Add(remTemp);
            }
        }
        #endregion
        #region Opção Incluir do Grid
        //Limpa os campos da tela
        private void gridViewDividas_BotaoIncluirClick(object sender, EventArgs e)
        {
            // Clears the fields and their error marks so the next entry starts from zero values
            // and no selection.
            Limpar();
        }

        #endregion
        #region Opção Excluir do Grid

        //Chama o método Excluir e sinaliza a alteração ao Gerenciador
        private void gridViewDividas_BotaoExcluirClick(object sender, EventArgs e)
        {
            Excluir();
            // The grid took the line out and selected another without DataGridRowSelected: that line is shown, as the
            // grid's Salvar replaces the selected line with the fields.
            if (dgvRem.LinhaSelecionada > -1) AtualizarTela(dgvRem.LinhaSelecionada);
            _remGerenciador.SinalarAlteracao();
        } 

        #endregion

        #endregion
        #endregion

        #region Métodos Públicos

        #region Salvar
        /// <summary>
        /// Validar runs first so every field's current text reaches the manager before
        /// HouveAlteracao is read; with no change reported nothing is saved or shown. A failing
        /// save shows ex.Message looked up as a literal key.
        /// </summary>
        private void bttSalvar_Click(object sender, EventArgs e)
        {
            Validar();
            if (!HouveAlteracao)
                return;

            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                Salvar();

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                Torvazo.Formularios.Apresentacao.Controles.ExibirMensagens.Informacao(MdiParent,
                    LiteralTraduzida("SUCESSO").DescricaoLiteral,
                    "Formulário Remuneração máx, mín e média" + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch (Exception ex)
            {
                Torvazo.Formularios.Apresentacao.Controles.ExibirMensagens.Erro(MdiParent,
                    LiteralTraduzida("ERRO").DescricaoLiteral,
                    LiteralTraduzida(ex.Message).DescricaoLiteral,
                    ex);

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
        }
        #endregion

        #region Métodos Privados

        /// <summary>
        /// Rebinds the grid to a new temp list built from the manager's rows, selects row 0 and
        /// copies it into the fields; with no rows AtualizarTela leaves the fields as they are. It
        /// runs at load and after every save.
        /// </summary>
        private void CarregarGrid()
        {
            try
            {
                //Carrega o grid com as remunerações do documento
                dgvRem.DataGridDataSource = RemuneracaoNovoTemp.FromOriginalToTemp(_remGerenciador.ListarRemuneracoes());
                dgvRem.SelecionarItem(0);
                AtualizarTela(0);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Indexes columns by property name, so it needs the data bound by CarregarGrid first;
        /// DataGridView returns null for an unknown column name and the alignment lines would then
        /// throw. Headers take the label texts, which is why DefinirNomeControles runs earlier in
        /// ConfigurarTela.
        /// </summary>
        private void ConfigurarGrid()
        {

            // Antes de começar a atualizar o DataGrid (que irá chamar o evento), 
            // então removo o evento e após atualizar o grid eu cadastro o evento novamente
            dgvRem.DataGridCellClick -= new DataGridViewCellEventHandler(gridViewRem_DataGridCellClick);

            //Configurando os nomes exibidos para os campos das colunas apresentadas no grid
            Dictionary<string, string> nomesColunas = new Dictionary<string, string>();
            nomesColunas.Add("DescricaoExercicioSocial", lblExercicioSocial.Text);
            nomesColunas.Add("DescricaoOrgaoAdministrador", lblOrgao.Text);
            nomesColunas.Add("DescricaoQuantidadeMembros", lblQuantidade.Text);
            nomesColunas.Add("DescricaoMembrosRemunerados", lblMembrosRemunerados.Text);
            nomesColunas.Add("DescricaoValorMaiorRemuneracao", lblValorMaior.Text);
            nomesColunas.Add("DescricaoValorMenorRemuneracao", lblValorMenor.Text);
            nomesColunas.Add("DescricaoValorMedioRemuneracao", lblValorMedio.Text);
            nomesColunas.Add("Observacao", lblObservacao.Text);

            //configurando a visibilidade das colunas
            Dictionary<string, bool> visibilidadeColunas = new Dictionary<string, bool>();
            // The raw code and value columns are hidden; the grid shows the Descricao text columns
            // named above instead.
            visibilidadeColunas.Add("FormularioReferencia", false);
            visibilidadeColunas.Add("DatasExerciciosSociais", false);
            visibilidadeColunas.Add("CodigoOrgaoAdministrador", false);
            visibilidadeColunas.Add("QuantidadeMembros", false);
            visibilidadeColunas.Add("QtdMembrosRemunerados", false);
            visibilidadeColunas.Add("ValorMaiorRemuneracao", false);
            visibilidadeColunas.Add("ValorMenorRemuneracao", false);
            visibilidadeColunas.Add("ValorMedioRemuneracao", false);

            dgvRem.AjustarVisibilidadeColunas(visibilidadeColunas);
            dgvRem.NomearColunas(nomesColunas);

            //Alinhar os campos "Valor"
            dgvRem.DataGridView.Columns["DescricaoQuantidadeMembros"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            dgvRem.DataGridView.Columns["DescricaoMembrosRemunerados"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            dgvRem.DataGridView.Columns["DescricaoValorMaiorRemuneracao"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            dgvRem.DataGridView.Columns["DescricaoValorMenorRemuneracao"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            dgvRem.DataGridView.Columns["DescricaoValorMedioRemuneracao"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;


            // Adiciono de novo o evento.
            dgvRem.DataGridCellClick += new DataGridViewCellEventHandler(gridViewRem_DataGridCellClick);
        }

        //Popula o combo de Órgão da Administração
        private void CarregarComboOrgaoDaAdministracao()
        {
            // Refills the body combo from the manager's domain list, then selects the manager's
            // stored code. int.Parse needs that code to be a numeric string; a code of 0 or less
            // leaves no selection.
            cmbOrgadoAdm.Items.Clear();
            List<DetalheDominio> temp = new List<DetalheDominio>();
            temp.AddRange(_remGerenciador.ListarTipoOrgaoAdministracao());

            cmbOrgadoAdm.Items.AddRange(temp.ToArray());

            int codigoOpcao = int.Parse(_remGerenciador.RetornarCodigoOrgaoAdministracao());
            if (codigoOpcao > 0)
            {
                SelecionarItemCombo(cmbOrgadoAdm, codigoOpcao);
            }
            else
            {
                cmbOrgadoAdm.SelectedIndex = -1;
            }

            cmbOrgadoAdm.DisplayMember = "DescricaoOpcaoDominio";
        }

        /// <summary>
        /// Fills the fiscal year combo from DatasExerciciosSociaisGerenciador, leaving out year
        /// number 1, and shows each entry's DtFimExercicio.
        /// </summary>
        private void CarregarNumeroExercicioSocial()
        {
            cboExercicioSocial.Items.Clear();
            BindingList<DatasExerciciosSociais> listTemp = new BindingList<DatasExerciciosSociais>();
            BindingList<DatasExerciciosSociais> listTemp2 = new BindingList<DatasExerciciosSociais>();

            DatasExerciciosSociaisGerenciador datasExerciciosSociaisGerenciador = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(_documento.NumeroSequencialDocumento));
            List<DatasExerciciosSociais> list = datasExerciciosSociaisGerenciador.Listar();

            foreach (DatasExerciciosSociais i in list)
            {
                if (i.NumeroExercicioSocial != 1)
                {
                    listTemp.Add(i);
                    listTemp2.Add(i);
                }
            }

            cboExercicioSocial.DataSource = listTemp2;
            cboExercicioSocial.ValueMember = "NumeroExercicioSocial";
            cboExercicioSocial.DisplayMember = "DtFimExercicio";
            // Starts with no year selected; AtualizarTela picks one from the first grid row when
            // there is one.
            cboExercicioSocial.SelectedIndex = -1;

        }

        /// <summary>
        /// Selects the item whose NumeroExercicioSocial equals the code. A code below 1, a code not
        /// found, or any exception falls back to index 0; e.g. code 7 with only years 2 and 3
        /// listed selects the first entry.
        /// </summary>
        private void SelecionarItemComboExercicioSocial(ComboBoxPadrao combo, int codigoOpcao)
        {
            List<DatasExerciciosSociais> items = new List<DatasExerciciosSociais>();
            for (int cont = 0; cont < combo.Items.Count; cont++)
                items.Add(((DatasExerciciosSociais)(combo.Items[cont])));

            //Found the search item in the combo box list
            try
            {
                if (codigoOpcao < 1)
                    combo.SelectedIndex = 0;
                else
                {
                    DatasExerciciosSociais found = items.Find(delegate(DatasExerciciosSociais d)
                    { return d.NumeroExercicioSocial == codigoOpcao; });

                    if (found == null)
                        combo.SelectedIndex = 0;
                    else
                        combo.SelectedItem = found;
                }
            }
            catch (Exception)
            {
                combo.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Same lookup for the body combo, matching Dominio.CodigoOpcao, with the same fallback to
        /// index 0.
        /// </summary>
        private void SelecionarItemCombo(ComboBoxPadrao combo, int codigoOpcao)
        {
            List<DetalheDominio> items = new List<DetalheDominio>();
            for (int cont = 0; cont < combo.Items.Count; cont++)
                items.Add(((DetalheDominio)(combo.Items[cont])));

            //Found the search item in the combo box list
            try
            {
                if (codigoOpcao < 1)
                    combo.SelectedIndex = 0;
                else
                {
                    DetalheDominio found = items.Find(delegate(DetalheDominio d)
                    { return d.Dominio.CodigoOpcao == codigoOpcao; });

                    if (found == null)
                        combo.SelectedIndex = 0;
                    else
                        combo.SelectedItem = found;
                }
            }
            catch (Exception)
            {
                combo.SelectedIndex = 0;
            }
        }

        // <summary>
        // Realiza alterações nos controles
        // </summary>
        // <remarks>
        // O código deverá colocar a label em cada controle, que é o que irá aparecer para o usuário no texto explicativo do 
        // layout de Coorporate
        // Colocar também, o Tooltip em cada controle com o comentário do mesmo
        // </remarks>
        private void DefinirNomeControles()
        {
            //Instancia o Gerenciador do GrupoQuadroCampo
            GrupoQuadroCampoGerenciador grupoQuadroCampoGerenciador = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo titulogrupoQuadroCampo = null;

            //Este método configura o Label e o ToolTip

            int tipoDocumento = 0;
            int tipoTipoLiteral = 0;
            int versaoGrupoQuadroCampo = 0;

            // The three currency labels are not in this list; their text comes from
            // AtribuirEscalaMoeda.
            List<Control> listaControles = new List<Control>();

            listaControles.Add(lblExercicioSocial);
            listaControles.Add(lblOrgao);
            listaControles.Add(lblQuantidade);
            listaControles.Add(lblMembrosRemunerados);
            listaControles.Add(lblValorMaior);
            listaControles.Add(lblValorMenor);
            listaControles.Add(lblValorMedio);
            listaControles.Add(lblObservacao);
            listaControles.Add(bttSalvar);

            string[] itensControle = listaControles[0].Tag.ToString().Split('_');

            tipoDocumento = _documento.CodigoTipoDocumento;
            tipoTipoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            versaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

            // Loads the resources for this document type and its literal and group versions once;
            // each control's entry is then found by a key built from the document type, the MDI
            // parent's static group and quadro order, and the control's own Tag, e.g. "1" for the
            // fiscal year label.
            ListarResources(tipoDocumento, tipoTipoLiteral, versaoGrupoQuadroCampo);
            foreach (Control c in listaControles)
            {
                titulogrupoQuadroCampo = new TituloGrupoQuadroCampo();
                titulogrupoQuadroCampo = RetornarResource(Torvazo.Formularios.Utilidades.Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(),
                    FormularioMdi.CodigoOrdemGrupoTreeView.ToString(),
                    FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                    c.Tag.ToString()));
                // The caption gets the short literal text and the tooltip the full one.
                c.Text = titulogrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
                ControleToolTip.SetToolTip(c, titulogrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            }
        }

        // <summary>
        // Carregamentos Iniciais que não envolvem os objetos de negócio salvos no banco
        // </summary>
        private void ConfigurarTela()
        {

            //Carrega o Combo 
            CarregarComboOrgaoDaAdministracao();
            CarregarNumeroExercicioSocial();
            AtribuirEscalaMoeda();
            //define os labels e tooltips dos controles para que ao mudar a escala sejam atualizados também
            DefinirNomeControles();

            //Carrega o Grid
            CarregarGrid();

            //Adiciona os itens no Grid, pois as colunas são criadas dinamicamente
            ConfigurarGrid();

            // Value boxes are limited to 18 and the counts to 16 here; Load sets the first four
            // again right after this returns.
            mtxtValorMaior.MaxLength = (18);
            mtxtValorMedio.MaxLength = (18);
            mtxtValorMenor.MaxLength = (18);
            mtxtQuantidade.MaxLength = (16);
            mtxtMembrosRemunerados.MaxLength = (16);

        }

        //Atribui o Valor para a escala do documento
        private void AtribuirEscalaMoeda()
        {
            // One scale string, taken from EscalaMoeda for the document number, is written to all
            // three currency labels.
            lblMoeda3.Text = lblMoeda2.Text = lblMoeda.Text = EscalaMoeda(_documento.NumeroSequencialDocumento);
        }



        #endregion

        # region Métodos que tem Interação com o Gerenciador

        //Ao Salvar, passa ao Gerenciador os itens do Grid para que ele alimente a classe de Negócio e
        //Salve estas informações
        public void Salvar()
        {
            // Gives the manager the document number and every grid row, saves, then reloads the
            // grid so it shows what the manager now lists.
            _remGerenciador.AtribuirNumeroSequencial(_documento.NumeroSequencialDocumento);
            _remGerenciador.AdicionarList(RetornaListaDoGrid());
            _remGerenciador.Salvar();
            CarregarGrid();
        }

        /// <summary>
        /// Copies the bound rows into a new list, each RemuneracaoNovoTemp added as a
        /// RemuneracaoOrgaoDiretoria; adding to or removing from this list leaves the grid's list
        /// unchanged.
        /// </summary>
        private List<Torvazo.Formularios.Entidades.RemuneracaoOrgaoDiretoria> RetornaListaDoGrid()
        {
            List<Torvazo.Formularios.Entidades.RemuneracaoOrgaoDiretoria> listRet = new List<Torvazo.Formularios.Entidades.RemuneracaoOrgaoDiretoria>();

            BindingList<RemuneracaoNovoTemp> bindingList = dgvRem.DataGridDataSource
                    as BindingList<RemuneracaoNovoTemp>;

            foreach (RemuneracaoNovoTemp temp in bindingList)
            {
                listRet.Add(temp);
            }
            return listRet;

        }

        /// <summary>
        /// Reports a change to the manager.
        /// </summary>
        public void Excluir()
        {
            int index = dgvRem.LinhaAlteracao;
            BindingList<RemuneracaoNovoTemp> list = dgvRem.DataGridDataSource
                    as BindingList<RemuneracaoNovoTemp>;
            _remGerenciador.SinalarAlteracao();
        }

        //Limpa os campos que iram interagir com o usuário
        public void Limpar()
        {
            // Setting a combo to -1 runs its change handler with no selection, which sets an error
            // and _ocorreuErro; the SetError after each combo and the reset at the end undo that.
            cboExercicioSocial.SelectedIndex = -1;
            ProvedorErro.SetError(cboExercicioSocial, string.Empty);
            cmbOrgadoAdm.SelectedIndex = -1;
            ProvedorErro.SetError(cmbOrgadoAdm, string.Empty);
            // Value boxes restart at "0,00" and the quantity at "0", while mtxtMembrosRemunerados
            // also gets "0,00".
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
            mtxtMembrosRemunerados.Text = "0,00";
            ProvedorErro.SetError(mtxtMembrosRemunerados, string.Empty);

            _ocorreuErro = false;
        }

        //Chama o Validate para executar as validações
        public void Validar()
        {
            // Pushes all fields directly, then lets Form.Validate raise the validation events of
            // the active control.
            VerificarCampos();
            this.Validate();
        }
        private void VerificarCampos()
        {
            // Calls each field's handler with null event args, which none of them read, so every
            // field is checked even if it never had focus. Some calls use the Leave form, which
            // always pushes, and some the Validated form, which pushes only when the manager's
            // value is empty or differs.
            cboExercicioSocial_SelectedIndexChanged(cboExercicioSocial, null);
            cmbOrgaoAdm_SelectedIndexChanged(cmbOrgadoAdm, null);
            mtxtValorMaiorMembro_Leave(mtxtValorMaior, null);
            mtxtValorMedioMembro_Leave(mtxtValorMedio, null);
            mtxtValorMenor_Validated(mtxtValorMenor, null);
            mtxtObservacao_Validated(mtxtObs, null);
            mtxtQuantidadeMembro_Validated(mtxtQuantidade, null);
            mtxtQtdMembrosRemunerados_Leave(mtxtMembrosRemunerados, null);

        }

        //Testa se houve alteração no Formulário (para confirmar se deseja salvar)
        public bool HouveAlteracao
        {
            get { return _remGerenciador.HouveAlteracao; }
        }

        #endregion

        #region Eventos
        //Quando clica com o Mouse sobre o Grid, ele executa o método que "popula" a tela com o
        //item selecionado no grid
        private void AtualizarTela(int selectedIndex)
        {
            DataGridView dgv = dgvRem.DataGridView;

            BindingList<RemuneracaoNovoTemp> list = dgvRem.DataGridDataSource
                    as BindingList<RemuneracaoNovoTemp>;

            // An index past the end leaves the fields unchanged, but the delivered-document lock
            // below is still applied.
            if (list.Count > selectedIndex)
            {
                RemuneracaoNovoTemp remunT = list[selectedIndex];

                // Selecting the combos fires their change handlers, so the row's body and fiscal
                // year are pushed to the manager too.
                SelecionarItemCombo(cmbOrgadoAdm, (int)remunT.CodigoOrgaoAdministrador);
                mtxtObs.Text = remunT.Observacao;
                // Values are shown with two decimals in Idioma.Cultura, e.g. 1234.5 as 1234.50
                // with that culture's separators; the two counts use plain ToString.
                mtxtValorMaior.Text = Convert.ToDecimal(remunT.ValorMaiorRemuneracao).ToString("N2", Idioma.Cultura);
                mtxtValorMedio.Text = Convert.ToDecimal(remunT.ValorMedioRemuneracao).ToString("N2", Idioma.Cultura);
                mtxtValorMenor.Text = Convert.ToDecimal(remunT.ValorMenorRemuneracao).ToString("N2", Idioma.Cultura);
                mtxtQuantidade.Text = remunT.QuantidadeMembros.ToString();
                mtxtMembrosRemunerados.Text = remunT.QtdMembrosRemunerados.ToString();
                SelecionarItemComboExercicioSocial(cboExercicioSocial, remunT.DatasExerciciosSociais.NumeroExercicioSocial);
            }

            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        private void dgvRem_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // e.Row.Index is used directly as the BindingList index, so grid rows and list items
            // must stay in the same order.
            int selectedIndex = e.Row.Index;
            AtualizarTela(selectedIndex);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code: the Tags on the labels and the button are the keys DefinirNomeControles
        /// uses, the upper-case Texts are replaced at run time, and unlike the other inputs the
        /// quantity and paid-members boxes get no Leave or Validated handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExercicioSocial = new MetroFramework.Controls.MetroLabel();
            this.cboExercicioSocial = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblOrgao = new MetroFramework.Controls.MetroLabel();
            this.cmbOrgadoAdm = new Torvazo.Formularios.Apresentacao.Controles.ComboBoxPadrao();
            this.lblMoeda = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorMaior = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorMaior = new MetroFramework.Controls.MetroLabel();
            this.lblQuantidade = new MetroFramework.Controls.MetroLabel();
            this.lblMoeda2 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorMenor = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorMenor = new MetroFramework.Controls.MetroLabel();
            this.lblMoeda3 = new MetroFramework.Controls.MetroLabel();
            this.mtxtValorMedio = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblValorMedio = new MetroFramework.Controls.MetroLabel();
            this.dgvRem = new Torvazo.Formularios.Apresentacao.Controles.GridViewCustomizado();
            this.bttSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.mtxtObs = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.lblObservacao = new MetroFramework.Controls.MetroLabel();
            this.mtxtQuantidade = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.mtxtMembrosRemunerados = new Torvazo.Formularios.Apresentacao.Controles.TextBoxValor();
            this.lblMembrosRemunerados = new MetroFramework.Controls.MetroLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExercicioSocial
            // 
            this.lblExercicioSocial.AutoSize = true;
            this.lblExercicioSocial.Location = new System.Drawing.Point(12, 5);
            this.lblExercicioSocial.Name = "lblExercicioSocial";
            this.lblExercicioSocial.Size = new System.Drawing.Size(105, 15);
            this.lblExercicioSocial.TabIndex = 165;
            this.lblExercicioSocial.Tag = "1";
            this.lblExercicioSocial.Text = "EXERCICIO_SOCIAL";
            this.lblExercicioSocial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboExercicioSocial
            // 
            this.cboExercicioSocial.FormattingEnabled = true;
            this.cboExercicioSocial.ItemHeight = 19;
            this.cboExercicioSocial.Location = new System.Drawing.Point(12, 23);
            this.cboExercicioSocial.Name = "cboExercicioSocial";
            this.cboExercicioSocial.Size = new System.Drawing.Size(402, 25);
            this.cboExercicioSocial.TabIndex = 1;
            this.cboExercicioSocial.UseSelectable = true;
            this.cboExercicioSocial.SelectedIndexChanged += new System.EventHandler(this.cboExercicioSocial_SelectedIndexChanged);
            this.cboExercicioSocial.Validated += new System.EventHandler(this.cboExercicioSocial_Validated);
            // 
            // lblOrgao
            // 
            this.lblOrgao.AutoSize = true;
            this.lblOrgao.Location = new System.Drawing.Point(12, 51);
            this.lblOrgao.Name = "lblOrgao";
            this.lblOrgao.Size = new System.Drawing.Size(231, 15);
            this.lblOrgao.TabIndex = 167;
            this.lblOrgao.Tag = "2";
            this.lblOrgao.Text = "ORGAO_DA_ADMINISTRACAO(COMPLETO)";
            this.lblOrgao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbOrgadoAdm
            // 
            this.cmbOrgadoAdm.FormattingEnabled = true;
            this.cmbOrgadoAdm.ItemHeight = 19;
            this.cmbOrgadoAdm.Location = new System.Drawing.Point(12, 69);
            this.cmbOrgadoAdm.Name = "cmbOrgadoAdm";
            this.cmbOrgadoAdm.Size = new System.Drawing.Size(402, 25);
            this.cmbOrgadoAdm.TabIndex = 2;
            this.cmbOrgadoAdm.UseSelectable = true;
            this.cmbOrgadoAdm.SelectedIndexChanged += new System.EventHandler(this.cmbOrgaoAdm_SelectedIndexChanged);
            this.cmbOrgadoAdm.Validated += new System.EventHandler(this.cmbOrgaoAdm_Validated);
            // 
            // lblMoeda
            // 
            this.lblMoeda.AutoSize = true;
            this.lblMoeda.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda.Location = new System.Drawing.Point(185, 148);
            this.lblMoeda.Name = "lblMoeda";
            this.lblMoeda.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda.TabIndex = 392;
            this.lblMoeda.Tag = "1_1_4_5";
            this.lblMoeda.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // mtxtValorMaior
            // 
            this.mtxtValorMaior.CasasDecimais = 2;
            // 
            // mtxtValorMaior.CustomButton
            // 
            this.mtxtValorMaior.CustomButton.Image = null;
            this.mtxtValorMaior.CustomButton.Location = new System.Drawing.Point(220, 2);
            this.mtxtValorMaior.CustomButton.Name = "";
            this.mtxtValorMaior.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorMaior.CustomButton.Style = MetroFramework.MetroColorStyle.Default;
            this.mtxtValorMaior.CustomButton.TabIndex = 1;
            this.mtxtValorMaior.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorMaior.CustomButton.UseSelectable = true;
            this.mtxtValorMaior.CustomButton.Visible = false;
            this.mtxtValorMaior.Lines = new string[] {
        "0,00"};
            this.mtxtValorMaior.Location = new System.Drawing.Point(12, 166);
            this.mtxtValorMaior.MaxLength = 19;
            this.mtxtValorMaior.Name = "mtxtValorMaior";
            this.mtxtValorMaior.PasswordChar = '\0';
            this.mtxtValorMaior.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorMaior.SelectedText = "";
            this.mtxtValorMaior.SelectionLength = 0;
            this.mtxtValorMaior.SelectionStart = 0;
            this.mtxtValorMaior.ShortcutsEnabled = true;
            this.mtxtValorMaior.Size = new System.Drawing.Size(238, 20);
            this.mtxtValorMaior.TabIndex = 5;
            this.mtxtValorMaior.Text = "0,00";
            this.mtxtValorMaior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorMaior.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.SomenteNumeros;
            this.mtxtValorMaior.UseSelectable = true;
            this.mtxtValorMaior.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mtxtValorMaior.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorMaior.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorMaior.Leave += new System.EventHandler(this.mtxtValorMaiorMembro_Leave);
            this.mtxtValorMaior.Validated += new System.EventHandler(this.mtxtValorMaior_Validated);
            // 
            // lblValorMaior
            // 
            this.lblValorMaior.AutoSize = true;
            this.lblValorMaior.Location = new System.Drawing.Point(9, 148);
            this.lblValorMaior.Name = "lblValorMaior";
            this.lblValorMaior.Size = new System.Drawing.Size(175, 15);
            this.lblValorMaior.TabIndex = 390;
            this.lblValorMaior.Tag = "4";
            this.lblValorMaior.Text = "VALOR_MAIOR_REMUNERACAO";
            this.lblValorMaior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblQuantidade
            // 
            this.lblQuantidade.AutoSize = true;
            this.lblQuantidade.Location = new System.Drawing.Point(12, 102);
            this.lblQuantidade.Name = "lblQuantidade";
            this.lblQuantidade.Size = new System.Drawing.Size(134, 15);
            this.lblQuantidade.TabIndex = 389;
            this.lblQuantidade.Tag = "3";
            this.lblQuantidade.Text = "NÚMERO_DE_MEMBROS";
            this.lblQuantidade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMoeda2
            // 
            this.lblMoeda2.AutoSize = true;
            this.lblMoeda2.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda2.Location = new System.Drawing.Point(186, 193);
            this.lblMoeda2.Name = "lblMoeda2";
            this.lblMoeda2.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda2.TabIndex = 395;
            this.lblMoeda2.Tag = "1_1_4_5";
            this.lblMoeda2.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // mtxtValorMenor
            // 
            this.mtxtValorMenor.CasasDecimais = 2;
            // 
            // mtxtValorMenor.CustomButton
            // 
            this.mtxtValorMenor.CustomButton.Image = null;
            this.mtxtValorMenor.CustomButton.Location = new System.Drawing.Point(220, 2);
            this.mtxtValorMenor.CustomButton.Name = "";
            this.mtxtValorMenor.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorMenor.CustomButton.Style = MetroFramework.MetroColorStyle.Default;
            this.mtxtValorMenor.CustomButton.TabIndex = 1;
            this.mtxtValorMenor.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorMenor.CustomButton.UseSelectable = true;
            this.mtxtValorMenor.CustomButton.Visible = false;
            this.mtxtValorMenor.Lines = new string[] {
        "0,00"};
            this.mtxtValorMenor.Location = new System.Drawing.Point(13, 211);
            this.mtxtValorMenor.MaxLength = 19;
            this.mtxtValorMenor.Name = "mtxtValorMenor";
            this.mtxtValorMenor.PasswordChar = '\0';
            this.mtxtValorMenor.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorMenor.SelectedText = "";
            this.mtxtValorMenor.SelectionLength = 0;
            this.mtxtValorMenor.SelectionStart = 0;
            this.mtxtValorMenor.ShortcutsEnabled = true;
            this.mtxtValorMenor.Size = new System.Drawing.Size(238, 20);
            this.mtxtValorMenor.TabIndex = 6;
            this.mtxtValorMenor.Text = "0,00";
            this.mtxtValorMenor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorMenor.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.SomenteNumeros;
            this.mtxtValorMenor.UseSelectable = true;
            this.mtxtValorMenor.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mtxtValorMenor.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorMenor.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorMenor.Leave += new System.EventHandler(this.mtxtValorMenorMembro_Leave);
            this.mtxtValorMenor.Validated += new System.EventHandler(this.mtxtValorMenor_Validated);
            // 
            // lblValorMenor
            // 
            this.lblValorMenor.AutoSize = true;
            this.lblValorMenor.Location = new System.Drawing.Point(9, 193);
            this.lblValorMenor.Name = "lblValorMenor";
            this.lblValorMenor.Size = new System.Drawing.Size(179, 15);
            this.lblValorMenor.TabIndex = 393;
            this.lblValorMenor.Tag = "5";
            this.lblValorMenor.Text = "VALOR_MENOR_REMUNERACAO";
            this.lblValorMenor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMoeda3
            // 
            this.lblMoeda3.AutoSize = true;
            this.lblMoeda3.ForeColor = System.Drawing.Color.Red;
            this.lblMoeda3.Location = new System.Drawing.Point(185, 239);
            this.lblMoeda3.Name = "lblMoeda3";
            this.lblMoeda3.Size = new System.Drawing.Size(121, 15);
            this.lblMoeda3.TabIndex = 398;
            this.lblMoeda3.Tag = "1_1_4_5";
            this.lblMoeda3.Text = "(REAIS_MIL) ou (REAIS)";
            // 
            // mtxtValorMedio
            // 
            this.mtxtValorMedio.CasasDecimais = 2;
            // 
            // mtxtValorMedio.CustomButton
            // 
            this.mtxtValorMedio.CustomButton.Image = null;
            this.mtxtValorMedio.CustomButton.Location = new System.Drawing.Point(220, 2);
            this.mtxtValorMedio.CustomButton.Name = "";
            this.mtxtValorMedio.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtValorMedio.CustomButton.Style = MetroFramework.MetroColorStyle.Default;
            this.mtxtValorMedio.CustomButton.TabIndex = 1;
            this.mtxtValorMedio.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtValorMedio.CustomButton.UseSelectable = true;
            this.mtxtValorMedio.CustomButton.Visible = false;
            this.mtxtValorMedio.Lines = new string[] {
        "0,00"};
            this.mtxtValorMedio.Location = new System.Drawing.Point(12, 256);
            this.mtxtValorMedio.MaxLength = 19;
            this.mtxtValorMedio.Name = "mtxtValorMedio";
            this.mtxtValorMedio.PasswordChar = '\0';
            this.mtxtValorMedio.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtValorMedio.SelectedText = "";
            this.mtxtValorMedio.SelectionLength = 0;
            this.mtxtValorMedio.SelectionStart = 0;
            this.mtxtValorMedio.ShortcutsEnabled = true;
            this.mtxtValorMedio.Size = new System.Drawing.Size(238, 20);
            this.mtxtValorMedio.TabIndex = 7;
            this.mtxtValorMedio.Text = "0,00";
            this.mtxtValorMedio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtValorMedio.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.SomenteNumeros;
            this.mtxtValorMedio.UseSelectable = true;
            this.mtxtValorMedio.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mtxtValorMedio.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtValorMedio.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtValorMedio.Leave += new System.EventHandler(this.mtxtValorMedioMembro_Leave);
            this.mtxtValorMedio.Validated += new System.EventHandler(this.mtxtValorMedio_Validated);
            // 
            // lblValorMedio
            // 
            this.lblValorMedio.AutoSize = true;
            this.lblValorMedio.Location = new System.Drawing.Point(9, 239);
            this.lblValorMedio.Name = "lblValorMedio";
            this.lblValorMedio.Size = new System.Drawing.Size(174, 15);
            this.lblValorMedio.TabIndex = 396;
            this.lblValorMedio.Tag = "6";
            this.lblValorMedio.Text = "VALOR_MEDIO_REMUNERACAO";
            this.lblValorMedio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvRem
            // 
            this.dgvRem.BackColor = System.Drawing.Color.Transparent;
            this.dgvRem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvRem.DataGridDataSource = null;
            this.dgvRem.EstaCarregando = false;
            this.dgvRem.Location = new System.Drawing.Point(12, 358);
            this.dgvRem.MensagemErro = "CERTEZA_EXCLUIR";
            this.dgvRem.Name = "dgvRem";
            this.dgvRem.Size = new System.Drawing.Size(570, 199);
            this.dgvRem.TabIndex = 9;
            this.dgvRem.TituloMensagemErro = "EXCLUIR_ITEM";
            this.dgvRem.UseSelectable = true;
            this.dgvRem.BotaoIncluirClick += new System.EventHandler(this.gridViewDividas_BotaoIncluirClick);
            this.dgvRem.BotaoExcluirClick += new System.EventHandler(this.gridViewDividas_BotaoExcluirClick);
            this.dgvRem.BotaoSalvarClick += new System.EventHandler(this.gridViewRemuneracao_BotaoSalvarClick);
            this.dgvRem.DataGridCellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewRem_DataGridCellClick);
            this.dgvRem.DataGridRowSelected += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvRem_DataGridRowSelected);
            // 
            // bttSalvar
            // 
            this.bttSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.bttSalvar.ForeColor = System.Drawing.Color.White;
            this.bttSalvar.Location = new System.Drawing.Point(509, 563);
            this.bttSalvar.Name = "bttSalvar";
            this.bttSalvar.Size = new System.Drawing.Size(73, 23);
            this.bttSalvar.TabIndex = 10;
            this.bttSalvar.Tag = "8";
            this.bttSalvar.Text = "SALVAR";
            this.bttSalvar.UseCustomBackColor = true;
            this.bttSalvar.UseCustomForeColor = true;
            this.bttSalvar.UseSelectable = true;
            this.bttSalvar.Click += new System.EventHandler(this.bttSalvar_Click);
            // 
            // mtxtObs
            // 
            // 
            // mtxtObs.CustomButton
            // 
            this.mtxtObs.CustomButton.Image = null;
            this.mtxtObs.CustomButton.Location = new System.Drawing.Point(522, 2);
            this.mtxtObs.CustomButton.Name = "";
            this.mtxtObs.CustomButton.Size = new System.Drawing.Size(45, 45);
            this.mtxtObs.CustomButton.Style = MetroFramework.MetroColorStyle.Default;
            this.mtxtObs.CustomButton.TabIndex = 1;
            this.mtxtObs.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtObs.CustomButton.UseSelectable = true;
            this.mtxtObs.CustomButton.Visible = false;
            this.mtxtObs.Lines = new string[0];
            this.mtxtObs.Location = new System.Drawing.Point(12, 302);
            this.mtxtObs.MaxLength = 4000;
            this.mtxtObs.Multiline = true;
            this.mtxtObs.Name = "mtxtObs";
            this.mtxtObs.PasswordChar = '\0';
            this.mtxtObs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mtxtObs.SelectedText = "";
            this.mtxtObs.SelectionLength = 0;
            this.mtxtObs.SelectionStart = 0;
            this.mtxtObs.ShortcutsEnabled = true;
            this.mtxtObs.Size = new System.Drawing.Size(570, 50);
            this.mtxtObs.TabIndex = 8;
            this.mtxtObs.UseSelectable = true;
            this.mtxtObs.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtObs.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.mtxtObs.Leave += new System.EventHandler(this.mtxtObservacao_Leave);
            this.mtxtObs.Validated += new System.EventHandler(this.mtxtObservacao_Validated);
            // 
            // lblObservacao
            // 
            this.lblObservacao.AutoSize = true;
            this.lblObservacao.Location = new System.Drawing.Point(12, 284);
            this.lblObservacao.Name = "lblObservacao";
            this.lblObservacao.Size = new System.Drawing.Size(81, 15);
            this.lblObservacao.TabIndex = 424;
            this.lblObservacao.Tag = "7";
            this.lblObservacao.Text = "OBSERVAÇÃO";
            this.lblObservacao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mtxtQuantidade
            // 
            this.mtxtQuantidade.CasasDecimais = 2;
            // 
            // mtxtQuantidade.CustomButton
            // 
            this.mtxtQuantidade.CustomButton.Image = null;
            this.mtxtQuantidade.CustomButton.Location = new System.Drawing.Point(119, 2);
            this.mtxtQuantidade.CustomButton.Name = "";
            this.mtxtQuantidade.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtQuantidade.CustomButton.Style = MetroFramework.MetroColorStyle.Default;
            this.mtxtQuantidade.CustomButton.TabIndex = 1;
            this.mtxtQuantidade.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtQuantidade.CustomButton.UseSelectable = true;
            this.mtxtQuantidade.CustomButton.Visible = false;
            this.mtxtQuantidade.Lines = new string[] {
        "0,00"};
            this.mtxtQuantidade.Location = new System.Drawing.Point(12, 120);
            this.mtxtQuantidade.MaxLength = 19;
            this.mtxtQuantidade.Name = "mtxtQuantidade";
            this.mtxtQuantidade.PasswordChar = '\0';
            this.mtxtQuantidade.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtQuantidade.SelectedText = "";
            this.mtxtQuantidade.SelectionLength = 0;
            this.mtxtQuantidade.SelectionStart = 0;
            this.mtxtQuantidade.ShortcutsEnabled = true;
            this.mtxtQuantidade.Size = new System.Drawing.Size(137, 20);
            this.mtxtQuantidade.TabIndex = 3;
            this.mtxtQuantidade.Text = "0,00";
            this.mtxtQuantidade.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtQuantidade.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.SomenteNumeros;
            this.mtxtQuantidade.UseSelectable = true;
            this.mtxtQuantidade.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mtxtQuantidade.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtQuantidade.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // mtxtMembrosRemunerados
            // 
            this.mtxtMembrosRemunerados.CasasDecimais = 2;
            // 
            // mtxtMembrosRemunerados.CustomButton
            // 
            this.mtxtMembrosRemunerados.CustomButton.Image = null;
            this.mtxtMembrosRemunerados.CustomButton.Location = new System.Drawing.Point(129, 2);
            this.mtxtMembrosRemunerados.CustomButton.Name = "";
            this.mtxtMembrosRemunerados.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.mtxtMembrosRemunerados.CustomButton.Style = MetroFramework.MetroColorStyle.Default;
            this.mtxtMembrosRemunerados.CustomButton.TabIndex = 1;
            this.mtxtMembrosRemunerados.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.mtxtMembrosRemunerados.CustomButton.UseSelectable = true;
            this.mtxtMembrosRemunerados.CustomButton.Visible = false;
            this.mtxtMembrosRemunerados.Lines = new string[] {
        "0,00"};
            this.mtxtMembrosRemunerados.Location = new System.Drawing.Point(267, 120);
            this.mtxtMembrosRemunerados.MaxLength = 19;
            this.mtxtMembrosRemunerados.Name = "mtxtMembrosRemunerados";
            this.mtxtMembrosRemunerados.PasswordChar = '\0';
            this.mtxtMembrosRemunerados.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.mtxtMembrosRemunerados.SelectedText = "";
            this.mtxtMembrosRemunerados.SelectionLength = 0;
            this.mtxtMembrosRemunerados.SelectionStart = 0;
            this.mtxtMembrosRemunerados.ShortcutsEnabled = true;
            this.mtxtMembrosRemunerados.Size = new System.Drawing.Size(147, 20);
            this.mtxtMembrosRemunerados.TabIndex = 4;
            this.mtxtMembrosRemunerados.Text = "0,00";
            this.mtxtMembrosRemunerados.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtMembrosRemunerados.TextBoxValorModo = Torvazo.Formularios.Apresentacao.Controles.TextBoxValorModo.SomenteNumeros;
            this.mtxtMembrosRemunerados.UseSelectable = true;
            this.mtxtMembrosRemunerados.ValorMaximo = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.mtxtMembrosRemunerados.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.mtxtMembrosRemunerados.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // lblMembrosRemunerados
            // 
            this.lblMembrosRemunerados.AutoSize = true;
            this.lblMembrosRemunerados.Location = new System.Drawing.Point(264, 102);
            this.lblMembrosRemunerados.Name = "lblMembrosRemunerados";
            this.lblMembrosRemunerados.Size = new System.Drawing.Size(223, 15);
            this.lblMembrosRemunerados.TabIndex = 426;
            this.lblMembrosRemunerados.Tag = "9";
            this.lblMembrosRemunerados.Text = "NÚMERO_DE_MEMBROS_REMUNERADOS";
            this.lblMembrosRemunerados.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormularioRemuneracaoOrgaoNovo
            // 
            this.Caption = "REMUNERAçÃO_DOS_ORGãO_CA/DIRETORIA/CF";
            this.ClientSize = new System.Drawing.Size(595, 623);
            this.Controls.Add(this.mtxtMembrosRemunerados);
            this.Controls.Add(this.lblMembrosRemunerados);
            this.Controls.Add(this.mtxtQuantidade);
            this.Controls.Add(this.mtxtObs);
            this.Controls.Add(this.lblObservacao);
            this.Controls.Add(this.bttSalvar);
            this.Controls.Add(this.dgvRem);
            this.Controls.Add(this.lblMoeda3);
            this.Controls.Add(this.mtxtValorMedio);
            this.Controls.Add(this.lblValorMedio);
            this.Controls.Add(this.lblMoeda2);
            this.Controls.Add(this.mtxtValorMenor);
            this.Controls.Add(this.lblValorMenor);
            this.Controls.Add(this.lblMoeda);
            this.Controls.Add(this.mtxtValorMaior);
            this.Controls.Add(this.lblValorMaior);
            this.Controls.Add(this.lblQuantidade);
            this.Controls.Add(this.lblOrgao);
            this.Controls.Add(this.cmbOrgadoAdm);
            this.Controls.Add(this.lblExercicioSocial);
            this.Controls.Add(this.cboExercicioSocial);
            this.Name = "FormularioRemuneracaoOrgaoNovo";
            this.Load += new System.EventHandler(this.FormularioRem_Load);
            this.Shown += new System.EventHandler(this.FormularioRem_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
        #endregion
        #endregion
    }
}
