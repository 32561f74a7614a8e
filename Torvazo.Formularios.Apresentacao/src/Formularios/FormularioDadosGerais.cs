/*
 * Gathers the general company data of a registration form and pushes each field into a shared
 * FormularioCadastralGerenciador, which validates and stores it. Each input has a Leave handler
 * that clears the control's error icon, hands the text to a manager setter, and on a thrown
 * exception puts the translated message back on the control through ProvedorErro. Many inputs also
 * have a Validated handler that compares the control with the value the manager holds and, when
 * they differ, runs the Leave handler again. The Load handler must run first: it builds the
 * objects, fills the controls, wires the journal grid's buttons and then sets which fields are
 * editable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioDadosGerais : FormularioBase, IFormulario
    {
        private const int _codigoTipoEndereco = 1;
        /// <summary>
        /// Participant type code compared with the TipoParticipante hash codes in the Norrovio code
        /// Leave handler; starts at 0.
        /// </summary>
        private int _codigoTipoParticipante = 0;
        private Documento _documento = null;
        private Estado _estado = null;
        /// <summary>
        /// Shared state for every handler below: all of them read and write through this manager,
        /// so it has to be set before any control event fires.
        /// </summary>
        private FormularioCadastralGerenciador _formularioCadastralGerenciador = null;
        private PaisGerenciador _paisGerenciador = null;
        private JornalGerenciador _jornalGerenciador = null;
        private EstadoGerenciador _estadoGerenciador = null;
        /// <summary>
        /// Without an access modifier these three fields are private, the C# default for class
        /// members.
        /// </summary>
        BindingList<Jornal> _bindingListJornalAdicionar = null;
        BindingList<EntidadeEspelhoJornal> _bindingListEntidadeEspelhoJornalAdicionar = null;
        IList<Jornal> _jornalExcluir = null;
        private IList<DetalheDominio> _listSituacaoRegistroNorrovio = null;
        private IList<DetalheDominio> _listSituacaoEmissor = null;
        private bool _validarPaisNegociado = true;
        private BindingList<EntidadeEspelhoOutrosPaisesNegociados> _entidadeEspelhoOutrosPaisesNegociadosList;
        /// <summary>
        /// Index of the selected journal grid row; Load sets it to -1 before filling the grid,
        /// meaning no row is selected.
        /// </summary>
        private int _linhaSelecionada;
        private int _linhaSelecionadaPaisNegociado;

        private DataGridViewTextBoxColumn CodigoUnidadeFederativa;
        private IContainer components = null;

        public FormularioDadosGerais()
        {
            InitializeComponent();
        }

        #region METODOS INICIAIS

        /// <summary>
        /// Runs the setup steps in a fixed order inside one try block, so a failure in any step
        /// skips all later steps, including the event wiring.
        /// </summary>
        private void FormularioDadosGerais_Load(object sender, EventArgs e)
        {
            try
            {   
                 // Both grids are flagged as loading before any data is put into them, so grid
                 // code that checks this flag can tell population from user edits.
                 dtgCustomizadoJornaisEmssorDivulgaInformacoes.EstaCarregando = true;
                 gdvPaisesNegociados.EstaCarregando = true;

                 // PopulaObjetos runs first because the next line reads
                 // _formularioCadastralGerenciador; the manager is switched out of its
                 // initial-load mode before the controls are configured and filled.
                 PopulaObjetos();
                 _formularioCadastralGerenciador.CarregamentoInicial = false;
                 ConfiguraControles();
                 PopulaCampos();
                 // The journal grid's delete, add and save buttons are wired only after the fields
                 // are populated.
                 dtgCustomizadoJornaisEmssorDivulgaInformacoes.BotaoExcluirClick += new EventHandler(btnRemover_Click);
                 dtgCustomizadoJornaisEmssorDivulgaInformacoes.BotaoIncluirClick += new EventHandler(btnNovo_Click);
                 dtgCustomizadoJornaisEmssorDivulgaInformacoes.BotaoSalvarClick += new EventHandler(btnAdicionar_Click);
                
                 dtgCustomizadoJornaisEmssorDivulgaInformacoes.DataGridCellClick += new DataGridViewCellEventHandler(dtgCustomizadoJornaisEmssorDivulgaInformacoes_CellClick);

                 // No row is selected yet, so the index is reset before CarregarItemGrid loads the
                 // grid items.
                 _linhaSelecionada = -1;
                 CarregarItemGrid();


                // The Norrovio code box is made read-only in both branches and again on the line
                // after them, so it is read-only after load for every participant type.
                if (_formularioCadastralGerenciador.RetornarTipoParticipante() == TipoParticipante.Emissor.GetHashCode() || _formularioCadastralGerenciador.RetornarTipoParticipante() == TipoParticipante.Agente.GetHashCode())
                {
                    maskedTextBoxCodigoNorrovio.ReadOnly = true;
                }
                else
                {
                    maskedTextBoxCodigoNorrovio.ReadOnly = true;
                }

                maskedTextBoxCodigoNorrovio.ReadOnly = true;

                 // Runs last, after the controls are configured and filled, and uses the
                 // document's delivery protocol to decide which fields to disable.
                 DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
            catch (Exception ex)
            {
                // Any failure during load is shown as a single error dialog owned by the MDI
                // parent, with the exception passed along.
                ExibirMensagens.Erro(MdiParent, "Erro"
                    , ex.Message
                    , ex);
            }
        }


        #endregion

        #region EVENTOS

        #region txtNomeEmpresarial

        /// <summary>
        /// The error icon is cleared first so a stale message is gone once the manager accepts the
        /// new name; the specific exception is caught before Exception, as C# requires.
        /// </summary>
        private void txtNomeEmpresarial_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao control = ((TextBoxPadrao)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirDenominacaoComercial(control.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                // Validation exceptions carry a literal key that LiteralTraduzida turns into
                // display text; any other exception shows its raw message.
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }

        /// <summary>
        /// WinForms raises Validated after Leave, so if the manager rejected the text in Leave, its
        /// stored company name still differs from the box and the assignment is tried again to
        /// refresh the error; when they match nothing happens.
        /// </summary>
        private void txtNomeEmpresarial_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao textBox = ((TextBoxPadrao)sender);

            if (textBox.Text != _formularioCadastralGerenciador.RetornarRazaoSocial())
            {
                txtNomeEmpresarial_Leave(sender, e);
            }            
        }

        #endregion

        #region maskedTextBoxDataInicioNomeEmpresarial

        /// <summary>
        /// Date handler: the manager receives the masked text first, and the control's own Validar
        /// runs only if the manager accepts it.
        /// </summary>
        private void maskedTextBoxDataInicioNomeEmpresarial_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData control = ((MaskedTextBoxData)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirDataInicioNomeEmpresa(control.Text);                
                control.Validar(true, false);
            }
            catch (ValorInvalidoExcecao ex)
            {
                // For a rejected date, the text is kept if Convert.ToDateTime can parse it with
                // the current culture, so the user can correct it, and cleared if it cannot be
                // read as a date at all, for example a partly typed mask.
                try
                {
                    DateTime data = Convert.ToDateTime(control.Text);
                }
                catch (Exception)
                {
                    control.Text = string.Empty;
                }

                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }

        /// <summary>
        /// Compares this specific box with the start date string the manager holds and repeats the
        /// Leave logic when they differ.
        /// </summary>
        private void maskedTextBoxDataInicioNomeEmpresarial_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxData maskedTextBox = ((MaskedTextBoxData)sender);

            if (maskedTextBoxDataInicioNomeEmpresarial.Text != _formularioCadastralGerenciador.RetornarDataInicioNomeEmpresa())
            {
                maskedTextBoxDataInicioNomeEmpresarial_Leave(sender, e);
            }            
        }

        #endregion

        #region txtNomeEmpresarialAnterior

        /// <summary>
        /// Same flow as the company name: clear the error, assign, and show any translated failure.
        /// </summary>
        private void txtNomeEmpresarialAnterior_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao control = ((TextBoxPadrao)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirNomeAnteriorEmpresa(control.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }

        /// <summary>
        /// Repeats the Leave assignment when the former name in the box differs from the one the
        /// manager stored.
        /// </summary>
        private void txtNomeEmpresarialAnterior_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao textBox = ((TextBoxPadrao)sender);

            if (textBox.Text != _formularioCadastralGerenciador.RetornarNomeAnteriorEmpresa())
            {
                txtNomeEmpresarialAnterior_Leave(sender, e);
            }            
        }

        #endregion

        #region maskedTextBoxDataConstituicao

        /// <summary>
        /// Same date flow as the name start date, but there is no Validated handler for this box.
        /// </summary>
        private void maskedTextBoxDataConstituicao_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData control = ((MaskedTextBoxData)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {                
                _formularioCadastralGerenciador.AtribuirDataConstituicaoEmpresa(control.Text);
                control.Validar(true, false);
            }
            catch (ValorInvalidoExcecao ex)
            {
                try
                {
                    DateTime data = Convert.ToDateTime(control.Text);
                }
                catch (Exception)
                {
                    control.Text = string.Empty;
                }

                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }
        #endregion

        #region maskedTextBoxCnpj

        /// <summary>
        /// The CNPJ text goes to the manager as the mask presents it; the manager's checks raise
        /// ValorInvalidoExcecao or TamanhoInvalidoExcecao, each shown translated.
        /// </summary>
        private void maskedTextBoxCnpj_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCnpj control = ((MaskedTextBoxCnpj)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirCnpj(control.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }

        /// <summary>
        /// Repeats the CNPJ assignment whenever the box differs from the CNPJ the manager returns,
        /// for example after a rejected value.
        /// </summary>
        private void maskedTextBoxCnpj_Validated(object sender, EventArgs e)
        {
            MaskedTextBoxCnpj maskedTextBox = ((MaskedTextBoxCnpj)sender);

            if (maskedTextBoxCnpj.Text != _formularioCadastralGerenciador.RetornarCnpj())
            {
                maskedTextBoxCnpj_Leave(sender, e);
            }            
        }

        #endregion

        #region maskedTextBoxCodigoNorrovio

        /// <summary>
        /// Handler for the Norrovio code box, which Load makes read-only.
        /// </summary>
        private void maskedTextBoxCodigoNorrovio_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCodigoNorrovio control = ((MaskedTextBoxCodigoNorrovio)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {
                // Left-pads to six digits and writes the result back, so the user sees what the
                // manager receives: "123" becomes "000123", empty text becomes "000000", and text
                // of six or more characters is unchanged.
                control.Text = control.Text.PadLeft(6, '0');
                if (_codigoTipoParticipante != TipoParticipante.Emissor.GetHashCode() || !(_codigoTipoParticipante == TipoParticipante.Agente.GetHashCode()))
                {
                    control.Validar(false);   
                }
                
                _formularioCadastralGerenciador.AtribuirCodigoNorrovio(control.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }
        #endregion

        #region maskedTextBoxDataRegistroNorrovio

        /// <summary>
        /// The manager stores the registration date first; the control's Validar runs only when the
        /// manager reports participant type 4.
        /// </summary>
        private void maskedTextBoxDataRegistroNorrovio_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData control = ((MaskedTextBoxData)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirDataRegistroNorrovio(control.Text);

                if (_formularioCadastralGerenciador.RetornarTipoParticipante() == 4)
                {
                    control.Validar(true, false);
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                // As in the other date handlers, a rejected value that still parses as a date
                // stays in the box and anything unparseable is cleared before the message is
                // shown.
                try
                {
                    DateTime data = Convert.ToDateTime(control.Text);
                }
                catch (Exception)
                {
                    control.Text = string.Empty;
                }

                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }

        #endregion
        
        #region txtSituacaoRegistroNorrovio
        
        /// <summary>
        /// The situation code is read from the box's Tag, not its text, and parsed with
        /// Idioma.Cultura; a null Tag or a non-numeric one throws an exception that the general
        /// catch shows as the raw message.
        /// </summary>
        private void txtSituacaoRegistroNorrovio_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao textBoxPadrao = ((TextBoxPadrao)sender);
            ProvedorErro.SetError(textBoxPadrao, string.Empty);
            
            try
            {
                _formularioCadastralGerenciador.AtribuirCodigoSituacaoRegistroNorrovio(Int32.Parse(textBoxPadrao.Tag.ToString(), Idioma.Cultura));
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }
        #endregion

        #region maskedTextBoxDataInicioSituacaoRegistroNorrovio

        /// <summary>
        /// Same date flow again: manager assignment, then Validar(true, false), with unparseable
        /// text cleared on a value error.
        /// </summary>
        private void maskedTextBoxDataInicioSituacaoRegistroNorrovio_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxData control = ((MaskedTextBoxData)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {                
                _formularioCadastralGerenciador.AtribuirDataInicioSituacaoRegistroNorrovio(control.Text);
                control.Validar(true, false);
            }
            catch (ValorInvalidoExcecao ex)
            {
                try
                {
                    DateTime data = Convert.ToDateTime(control.Text);
                }
                catch (Exception)
                {
                    control.Text = string.Empty;
                }

                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }
        #endregion

        #region txtCustomizadoPaisOrigem

        /// <summary>
        /// The manager receives the typed country text; the Validated handler then compares the box
        /// with the country description the manager returns.
        /// </summary>
        private void txtCustomizadoPaisOrigem_Leave(object sender, EventArgs e)
        {
            TextBoxCustomizado textBoxCustomizado = ((TextBoxCustomizado)sender);
            ProvedorErro.SetError(textBoxCustomizado, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirCodigoPaisOrigem(textBoxCustomizado.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxCustomizado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxCustomizado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxCustomizado, ex.Message);
            }
        }

        private void txtCustomizadoPaisOrigem_Validated(object sender, EventArgs e)
        {
            TextBoxCustomizado textBoxCustomizado = ((TextBoxCustomizado)sender);

            // If the text is not exactly the stored description, for example a partly typed name,
            // the assignment is repeated so the manager's error is shown again.
            if (txtCustomizadoPaisOrigem.Text != _formularioCadastralGerenciador.RetornarDescricaoPaisOrigem())
            {
                txtCustomizadoPaisOrigem_Leave(sender, e);   
            }            
        }

        #endregion

        #region txtCustomizadoPaisValoresMobiliariosCustodiados

        /// <summary>
        /// Same flow as the origin country, applied to the country where securities are held in
        /// custody.
        /// </summary>
        private void txtCustomizadoPaisValoresMobiliariosCustodiados_Leave(object sender, EventArgs e)
        {
            TextBoxCustomizado textBoxCustomizado = ((TextBoxCustomizado)sender);
            ProvedorErro.SetError(textBoxCustomizado, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirCodigoPaisValorMobiliarioCustodiado(textBoxCustomizado.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxCustomizado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxCustomizado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxCustomizado, ex.Message);
            }
        }

        private void txtCustomizadoPaisValoresMobiliariosCustodiados_Validated(object sender, EventArgs e)
        {
            TextBoxCustomizado textBoxCustomizado = ((TextBoxCustomizado)sender);

            // Compared with the description returned for the custody country; a mismatch runs the
            // Leave logic again.
            if (txtCustomizadoPaisValoresMobiliariosCustodiados.Text != _formularioCadastralGerenciador.RetornarDescricaoPaisValorMobiliarioCustodiado())
            {
                txtCustomizadoPaisValoresMobiliariosCustodiados_Leave(sender, e);   
            }            
        }

        #endregion

        #region cmbSetorAtividade

        /// <summary>
        /// Index 0 is treated as the blank entry and clears the stored sector code; for any other
        /// item the item's CodigoOpcao is sent only when it differs from the stored code, so
        /// reselecting the current sector does nothing.
        /// </summary>
        private void cmbSetorAtividade_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao control = ((ComboBoxPadrao)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {                
                if (control.SelectedIndex == 0)
                {
                    _formularioCadastralGerenciador.AtribuirCodigoSetorAtividadeEmpresa(string.Empty);
                }
                else
                {
                    // Selected items are cast to DetalheDominio; an item of another type throws
                    // InvalidCastException, which the general catch shows on the combo.
                    if (((DetalheDominio)control.SelectedItem).Dominio.CodigoOpcao.ToString() != _formularioCadastralGerenciador.RetornarCodigoSetorAtividadeEmpresa())
                    {
                        _formularioCadastralGerenciador.AtribuirCodigoSetorAtividadeEmpresa(((DetalheDominio)control.SelectedItem).Dominio.CodigoOpcao.ToString());
                    }
                }
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }

        /// <summary>
        /// Only runs when an item is selected and the combo shows text; a selection whose code
        /// differs from the manager's is assigned again through the SelectedIndexChanged handler.
        /// </summary>
        private void cmbSetorAtividade_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao comboBoxPadrao = ((ComboBoxPadrao)sender);

            if (comboBoxPadrao.SelectedIndex > -1 && !string.IsNullOrEmpty(comboBoxPadrao.Text))
            {
                if (((DetalheDominio)comboBoxPadrao.SelectedItem).Dominio.CodigoOpcao.ToString() != _formularioCadastralGerenciador.RetornarCodigoSetorAtividadeEmpresa())
                {
                    cmbSetorAtividade_SelectedIndexChanged(sender, e);
                }                
            }            
        }
        #endregion

        #region txtDescricaoAtividadePrincipalEmpresa
        /// <summary>
        /// Sends the main activity description to the manager and shows any rejection on the box.
        /// </summary>
        private void txtDescricaoAtividadePrincipalEmpresa_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao control = ((TextBoxPadrao)sender);
            ProvedorErro.SetError(control, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirDescricaoAtividadePrincipalEmpresa(control.Text);
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(control, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(control, ex.Message);
            }
        }

        /// <summary>
        /// Repeats the assignment when the description in the box differs from the stored one.
        /// </summary>
        private void txtDescricaoAtividadePrincipalEmpresa_Validated(object sender, EventArgs e)
        {
            TextBoxPadrao textBoxPadrao = ((TextBoxPadrao)sender);

            if (txtDescricaoAtividadePrincipalEmpresa.Text != _formularioCadastralGerenciador.RetornarDescricaoAtividadePrincipalEmpresa())
            {
                txtDescricaoAtividadePrincipalEmpresa_Leave(sender, e);
            }            
        }
        #endregion

        /// <summary>
        /// Like the registration situation handler, this parses an integer code from the Tag with
        /// Idioma.Cultura and passes it to the manager as the company's situation code.
        /// </summary>
        private void txtSituacaoEmissor_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao textBoxPadrao = ((TextBoxPadrao)sender);
            ProvedorErro.SetError(textBoxPadrao, string.Empty);

            try
            {
                _formularioCadastralGerenciador.AtribuirCodigoSituacaoCompanhiaAberta(Int32.Parse(textBoxPadrao.Tag.ToString(), Idioma.Cultura));               
            }
            catch (ValorInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao ex)
            {
                ProvedorErro.SetError(textBoxPadrao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
            catch (Exception ex)
            {
                ProvedorErro.SetError(textBoxPadrao, ex.Message);
            }
        }

        #endregion
    }
}
