/*
 * Edits one company record in an MDI child form and keeps every value in a
 * CompanhiaAbertaGerenciador that the controls read from and write to. Load takes the record
 * number from the parent window's selected document, creates the manager, then fills the combos
 * and the text fields from it. Each combo has two handlers: SelectedIndexChanged pushes the choice
 * into the manager, and Validated pushes it again when the manager still holds no value. Text
 * fields use Leave and Validated in the same way. The participant type drives the rest: changing
 * it can recompute the NORROVIO code, reload and lock other combos, and ask whether dependent
 * securities data should be deleted. Saving replays the handlers to collect errors in the shared
 * _erro flag, persists through the manager, runs any agreed deletions and raises CompanhiaCriada.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioCompanhia : FormularioBase, Interface.IFormulario
    {
        /// <summary>
        /// Registration sequence number read from the parent's selected document. It stays 0 when
        /// there is no MDI parent. A value above 0 makes Load open that existing record instead of
        /// starting a new one, and Salvar passes it to the four deletion managers.
        /// </summary>
        private int _numeroSequencialRegistroNorrovio;
        /// <summary>
        /// Holds the company being edited. Every handler reads current values from it and writes
        /// changes into it, and its Salvar persists them. Load creates it, so the handlers assume
        /// Load has already run.
        /// </summary>
        private CompanhiaAbertaGerenciador _companhiaAbertaGerenciador;
        /// <summary>
        /// Document number from the parent's selected document; it stays -1 when the form has no
        /// MDI parent.
        /// </summary>
        private long _numeroSequencialDocumento = -1;
        /// <summary>
        /// Set only when the user answers Yes to the deletion question after changing the
        /// participant type or the issuer category. Salvar acts on it after the manager has saved,
        /// then clears it.
        /// </summary>
        private bool _excluirValoresMobiliarios = false;
        /// <summary>
        /// Shared error flag. Combo handlers set it in their catch blocks, VerificarCampos clears
        /// it before replaying the handlers, and Salvar refuses to save while it is true.
        /// </summary>
        private bool _erro = false;
        

        /// <summary>
        /// Raised with the registration number boxed as the sender, not with this form. After a
        /// save the sender is the saved number, and on close it is -1. A subscriber therefore sees
        /// both after a successful save from the button: the number first, then -1.
        /// </summary>
        public event EventHandler CompanhiaCriada;

        public FormularioCompanhia()
        {
            InitializeComponent();
            // Re-translates the labels whenever the language changes while the form is open.
            // ConfigurarApresentacao does not touch the manager, so the handler can run at any
            // time after InitializeComponent.
            LiteralGerenciador.IdiomaAlterado += LiteralGerenciador_IdiomaAlterado;
        }

        private void LiteralGerenciador_IdiomaAlterado()
        {
            ConfigurarApresentacao();
        }

        /// <summary>
        /// Replaces the key texts set in the designer with translated ones. Each label gets the
        /// short description as its text and the full description as its tooltip, so each literal
        /// is looked up twice. The save button gets text only. The participant-type label reads the
        /// TIPO_PARTICIPANTE key, not the key its designer text shows.
        /// </summary>
        private void ConfigurarApresentacao()
        {
            lblCodigoTipoParticipante.Text = LiteralTraduzida("TIPO_PARTICIPANTE").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblCodigoTipoParticipante, LiteralTraduzida("TIPO_PARTICIPANTE").DescricaoCompletaLiteral);

            lblCodigoNorrovio.Text = LiteralTraduzida("CODIGO_NORROVIO").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblCodigoNorrovio, LiteralTraduzida("CODIGO_NORROVIO").DescricaoCompletaLiteral);

            lblRazaoSocial.Text = LiteralTraduzida("RAZAO_SOCIAL").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblRazaoSocial, LiteralTraduzida("RAZAO_SOCIAL").DescricaoCompletaLiteral);

            lblCnpj.Text = LiteralTraduzida("CNPJ").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblCnpj, LiteralTraduzida("CNPJ").DescricaoCompletaLiteral);

            lblCategoriaEmissor.Text = LiteralTraduzida("CATEGORIA_EMISSOR").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblCategoriaEmissor, LiteralTraduzida("CATEGORIA_EMISSOR").DescricaoCompletaLiteral);

            lblSituacaoRegistroNorrovio.Text = LiteralTraduzida("SITUACAO_REGISTRO_NORROVIO").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblSituacaoRegistroNorrovio, LiteralTraduzida("SITUACAO_REGISTRO_NORROVIO").DescricaoCompletaLiteral);

            lblSituacaoCompanhiaAberta.Text = LiteralTraduzida("SITUACAO_COMPANHIA_ABERTA").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblSituacaoCompanhiaAberta, LiteralTraduzida("SITUACAO_COMPANHIA_ABERTA").DescricaoCompletaLiteral);

            lblTipoEmpresa.Text = LiteralTraduzida("TIPO_EMPRESA").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblTipoEmpresa, LiteralTraduzida("TIPO_EMPRESA").DescricaoCompletaLiteral);

            lblNatureza.Text = LiteralTraduzida("NATUREZA_CONTROLE_ACIONARIO").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblNatureza, LiteralTraduzida("NATUREZA_CONTROLE_ACIONARIO").DescricaoCompletaLiteral);

            lblCodigoAtividade.Text = LiteralTraduzida("CODIGO_ATIVIDADE").DescricaoLiteral;

            ControleToolTip.SetToolTip(lblCodigoAtividade, LiteralTraduzida("CODIGO_ATIVIDADE").DescricaoCompletaLiteral);

            btnSalvar.Text = LiteralTraduzida("SALVAR").DescricaoLiteral;
        }

        /// <summary>
        /// The order matters: the record number must be known before the manager is created, and
        /// the manager must exist before any combo or field reads from it.
        /// </summary>
        private void FormularioCompanhia_Load(object sender, EventArgs e)
        {
            // Without an MDI parent both numbers keep their defaults, so a blank company is
            // started. The cast assumes any parent is a FormularioMdi whose selected document has
            // a company.
            if (MdiParent != null)
            {
                _numeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;
                _numeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            }

            // A positive number loads that company. Zero or a negative value starts a new one and
            // enables every direct non-Label control, so the user can fill in a fresh record.
            if (_numeroSequencialRegistroNorrovio > 0)
            {
                _companhiaAbertaGerenciador = new CompanhiaAbertaGerenciador(_numeroSequencialRegistroNorrovio);
            }
            else
            {
                _companhiaAbertaGerenciador = new CompanhiaAbertaGerenciador();

                HabilitarDesabilitarControles(true);
            }

            // The flag is true only while the labels and fields are first filled. Whatever the
            // manager does with it therefore applies to values pushed by handlers that fire during
            // population, not to later edits by the user.
            _companhiaAbertaGerenciador.CarregamentoInicial = true;

            ConfigurarApresentacao();

            // Labels are translated before the combos are filled, so the form shows translated
            // labels together with the loaded values.
            PopularCampos();

            _companhiaAbertaGerenciador.CarregamentoInicial = false;
        }



        /// <summary>
        /// Fills the combos first, then the three text fields from the manager. Assigning Text does
        /// not raise Leave, so these values are not pushed back into the manager here.
        /// </summary>
        private void PopularCampos()
        {
            CarregarCombos();

            // The code box uses the mask 00000-0 with literals excluded, so a stored value such as
            // 123456 is shown as 12345-6.
            maskedTextBoxCodigoNorrovio.Text = _companhiaAbertaGerenciador.RetornarCodigoNorrovio();
            txtRazaoSocial.Text = _companhiaAbertaGerenciador.RetornarRazaoSocial();
            maskedTextBoxCnpj.Text = _companhiaAbertaGerenciador.RetornarCnpj();
        }

        /// <summary>
        /// Asks whether the company already has a NORROVIO code. It asks only for an existing
        /// record whose stored code fails the check for its participant type and whose type is
        /// Dominio, NaoEspecificado or Ausente. Yes enables the code box, first clearing it when
        /// its text fails the type-0 check. No disables the box. In every other case nothing
        /// changes.
        /// </summary>
        private void CarregarFormularioSolicitacaoRegistro()
        {
            int codigoTipoParticipante = _companhiaAbertaGerenciador.RetornarTipoParticipante();

            bool iscvm = _numeroSequencialRegistroNorrovio > 0 && (!Funcoes.ValidarCodigoNorrovio(codigoTipoParticipante, _companhiaAbertaGerenciador.RetornarCodigoNorrovio()) && (codigoTipoParticipante == (int)TipoParticipante.Dominio || codigoTipoParticipante == (int)TipoParticipante.NaoEspecificado || codigoTipoParticipante == (int)TipoParticipante.Ausente));

            if (iscvm)
            {
                if (MessageBox.Show("Já possui Código NORROVIO ?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!Funcoes.ValidarCodigoNorrovio(0, maskedTextBoxCodigoNorrovio.Text))
                    {
                        maskedTextBoxCodigoNorrovio.Text = "";
                    }

                    maskedTextBoxCodigoNorrovio.Enabled = true;
                }
                else
                {
                    maskedTextBoxCodigoNorrovio.Enabled = false;
                }
            }
        }

        /// <summary>
        /// A thin wrapper. The type change handler calls it right after assigning the new
        /// participant type.
        /// </summary>
        private void CalcularNovoRegistroNorrovio()
        {
            _companhiaAbertaGerenciador.CalcularNovoRegistroNorrovio();
        }

        /// <summary>
        /// Sets Enabled on each direct child of the form except those that are Label instances.
        /// Child controls of containers are not visited, but they follow their container's enabled
        /// state.
        /// </summary>
        private void HabilitarDesabilitarControles(bool habilitar)
        {
            foreach (var control in Controls)
            {
                if (!(control is Label))
                {
                    ((Control)control).Enabled = habilitar;
                }
            }
        }

        /// <summary>
        /// The participant type combo is loaded first. CarregarEmissor and
        /// CarregarComboSituacaoRegistroNorrovio read the participant type from the manager to
        /// decide what to offer and what to lock.
        /// </summary>
        private void CarregarCombos()
        {
            CarregarComboTipoParticipante(true);

            CarregarComboSituacaoCompanhiaAberta();

            CarregarEmissor();

            CarregarComboSituacaoRegistroNorrovio();

            CarregarTipoEmpresa();

            CarregarNatureza();

            CarregarAtividade();
        }



        /// <summary>
        /// Every domain combo loader follows the same steps: clear, add an empty DetalheDominio at
        /// index 0, append the manager's list, select the manager's stored code, then set the
        /// display member. A stored code of 0, or one not in the list, leaves the empty entry at
        /// index 0 selected.
        /// </summary>
        private void CarregarTipoEmpresa()
        {
            cmbTipoEmpresa.Items.Clear();

            cmbTipoEmpresa.Items.Add(new DetalheDominio());

            List<DetalheDominio> lista = new List<DetalheDominio>();

            lista.AddRange(_companhiaAbertaGerenciador.ListarTipoEmpresa());

            cmbTipoEmpresa.Items.AddRange(lista.ToArray());

            // Selecting the stored code can raise the combo's SelectedIndexChanged handler, which
            // writes the same code back into the manager while CarregamentoInicial is still true.
            int codigo = _companhiaAbertaGerenciador.RetornarTipoEmpresa();

            SelecionarItemCombo(cmbTipoEmpresa, codigo);

            cmbTipoEmpresa.DisplayMember = "DescricaoOpcaoDominio";
        }



        /// <summary>
        /// Same pattern as CarregarTipoEmpresa, using the shareholder control species code stored
        /// in the manager.
        /// </summary>
        private void CarregarNatureza()
        {
            cmbNatureza.Items.Clear();

            cmbNatureza.Items.Add(new DetalheDominio());

            List<DetalheDominio> lista = new List<DetalheDominio>();

            lista.AddRange(_companhiaAbertaGerenciador.ListarNatureza());

            cmbNatureza.Items.AddRange(lista.ToArray());

            int codigo = _companhiaAbertaGerenciador.RetornarEspecieControleAcionario();

            SelecionarItemCombo(cmbNatureza, codigo);

            cmbNatureza.DisplayMember = "DescricaoOpcaoDominio";
        }



        /// <summary>
        /// Same pattern as CarregarTipoEmpresa, using the company activity sector code stored in
        /// the manager.
        /// </summary>
        private void CarregarAtividade()
        {
            cmbAtividade.Items.Clear();

            cmbAtividade.Items.Add(new DetalheDominio());

            List<DetalheDominio> lista = new List<DetalheDominio>();

            lista.AddRange(_companhiaAbertaGerenciador.ListarAtividade());

            cmbAtividade.Items.AddRange(lista.ToArray());

            int codigo = _companhiaAbertaGerenciador.RetornarSetorAtividadeEmpresa();

            SelecionarItemCombo(cmbAtividade, codigo);

            cmbAtividade.DisplayMember = "DescricaoOpcaoDominio";
        }



        /// <summary>
        /// Same pattern as the other loaders, then a participant-specific override for structured
        /// products.
        /// </summary>
        private void CarregarEmissor()
        {
            cmbCategoriaEmissor.Items.Clear();

            cmbCategoriaEmissor.Items.Add(new DetalheDominio());

            List<DetalheDominio> lista = new List<DetalheDominio>();

            lista.AddRange(_companhiaAbertaGerenciador.ListarCategoriaEmissor());

            cmbCategoriaEmissor.Items.AddRange(lista.ToArray());

            int codigo = _companhiaAbertaGerenciador.RetornarCategoriaEmissor();

            SelecionarItemCombo(cmbCategoriaEmissor, codigo);

            cmbCategoriaEmissor.DisplayMember = "DescricaoOpcaoDominio";


            // This runs after the stored code has been selected, so for ProdutoEstruturado the
            // Produtos category always wins over whatever the manager held, and the user cannot
            // change it.
            if (_companhiaAbertaGerenciador.RetornarTipoParticipante() == (int)TipoParticipante.ProdutoEstruturado)
            {
                SelecionarItemCombo(cmbCategoriaEmissor, (int)CategoriaEmpresa.Produtos);

                cmbCategoriaEmissor.Enabled = false;
            }
        }



        /// <summary>
        /// Builds the registration-status list and filters it by participant type. For
        /// ComPersonalidadeJuridica and OutrasCompanhias the RegistroAtivo option is left out. The
        /// stored status is selected next. For example, a stored RegistroAtivo on an
        /// OutrasCompanhias record is not in the list, so the lookup finds nothing and the empty
        /// entry at index 0 is shown.
        /// </summary>
        private void CarregarComboSituacaoRegistroNorrovio()
        {
            cmbSituacaoRegistroNorrovio.Items.Clear();

            cmbSituacaoRegistroNorrovio.Items.Add(new DetalheDominio());

            List<DetalheDominio> lista = new List<DetalheDominio>();

            List<DetalheDominio> listaAux = new List<DetalheDominio>();

            listaAux.AddRange(_companhiaAbertaGerenciador.ListarSituacaoRegistroNorrovio());

            int codigo = _companhiaAbertaGerenciador.RetornarTipoParticipante();

            if (codigo == (int)TipoParticipante.ComPersonalidadeJuridica || codigo == (int)TipoParticipante.OutrasCompanhias)
            {
                foreach (DetalheDominio detalheDominio in listaAux)
                {
                    if (detalheDominio.Dominio.CodigoOpcao != (int)SituacaoRegistroNORROVIO.RegistroAtivo)
                    {
                        lista.Add(detalheDominio);
                    }
                }
            }
            else
            {
                lista.AddRange(listaAux);
            }

            cmbSituacaoRegistroNorrovio.Items.AddRange(lista.ToArray());

            // The same local variable now holds the registration status, no longer the participant
            // type used for filtering above.
            codigo = _companhiaAbertaGerenciador.RetornarSituacaoRegistroNorrovio();

            SelecionarItemCombo(cmbSituacaoRegistroNorrovio, codigo);

            cmbSituacaoRegistroNorrovio.DisplayMember = "DescricaoOpcaoDominio";
        }



        /// <summary>
        /// Same pattern as the other domain loaders, for the company situation code.
        /// </summary>
        private void CarregarComboSituacaoCompanhiaAberta()
        {
            cmbSituacaoCompanhiaAberta.Items.Clear();

            cmbSituacaoCompanhiaAberta.Items.Add(new DetalheDominio());

            List<DetalheDominio> lista = new List<DetalheDominio>();

            lista.AddRange(_companhiaAbertaGerenciador.ListarSituacaoCompanhiaAberta());

            cmbSituacaoCompanhiaAberta.Items.AddRange(lista.ToArray());

            int codigo = _companhiaAbertaGerenciador.RetornarSituacaoCompanhiaAberta();

            SelecionarItemCombo(cmbSituacaoCompanhiaAberta, codigo);

            cmbSituacaoCompanhiaAberta.DisplayMember = "DescricaoOpcaoDominio";
        }



        private void CarregarComboTipoParticipante(bool todos)
        {
            cmbTipoParticipante.Items.Clear();

            List<DetalheDominio> lista = new List<DetalheDominio>();

            List<DetalheDominio> listaAux = new List<DetalheDominio>();

            listaAux.AddRange(_companhiaAbertaGerenciador.ListarTiposParticipante());

            if (todos)
            {
                lista.AddRange(listaAux);
                
                cmbTipoParticipante.Items.AddRange(lista.ToArray());

                int codigo = _companhiaAbertaGerenciador.RetornarTipoParticipante();

                SelecionarItemCombo(cmbTipoParticipante, codigo);
            }
            else
            {
                foreach (DetalheDominio detalheDominio in listaAux)
                {
                    bool isTipoParticipante = detalheDominio.Dominio.CodigoOpcao != (int)TipoParticipante.Dominio && detalheDominio.Dominio.CodigoOpcao != (int)TipoParticipante.Ausente
                                              && detalheDominio.Dominio.CodigoOpcao != (int)TipoParticipante.NaoEspecificado;

                    if (isTipoParticipante)
                    {
                        lista.Add(detalheDominio);
                    }
                }

                cmbTipoParticipante.Items.AddRange(lista.ToArray());

                // Example: a stored ProdutoEstruturado is not in the accepted set, so the combo
                // shows OutrasCompanhias. The manager's type changes only if the resulting
                // selection change pushes it through the change handler.
                if (_companhiaAbertaGerenciador.RetornarTipoParticipante() == 0 || _companhiaAbertaGerenciador.RetornarTipoParticipante() == (int)TipoParticipante.ComPersonalidadeJuridica || _companhiaAbertaGerenciador.RetornarTipoParticipante() == (int)TipoParticipante.OutrasCompanhias)
                {
                    SelecionarItemCombo(cmbTipoParticipante, _companhiaAbertaGerenciador.RetornarTipoParticipante());
                }
                else
                {
                    SelecionarItemCombo(cmbTipoParticipante, (int)TipoParticipante.OutrasCompanhias);
                }
            }

            cmbTipoParticipante.DisplayMember = "DescricaoOpcaoDominio";
        }



        /// <summary>
        /// Selects the item whose Dominio.CodigoOpcao equals codigoOpcao. A code below 1, a code
        /// not in the list, or any exception while finding or selecting falls back to index 0. The
        /// copy loop casts every item to DetalheDominio outside the try, so any other item type
        /// throws to the caller. Changing the selection can raise the combo's SelectedIndexChanged
        /// handler, which pushes the value into the manager.
        /// </summary>
        private void SelecionarItemCombo(ComboBoxPadrao combo, int codigoOpcao)
        {
            List<DetalheDominio> detalheDominios = new List<DetalheDominio>();

            for (int i = 0; i < combo.Items.Count; i++)
            {
                detalheDominios.Add((DetalheDominio)combo.Items[i]);
            }

            try
            {
                if (codigoOpcao < 1)
                {
                    combo.SelectedIndex = 0;
                }
                else
                {
                    // Find returns the first match, so if a list held the same code twice, the
                    // earlier entry would be selected.
                    DetalheDominio detalheDominio = detalheDominios.Find(d => d.Dominio.CodigoOpcao == codigoOpcao);

                    if (detalheDominio == null)
                    {
                        combo.SelectedIndex = 0;
                    }
                    else
                    {
                        combo.SelectedItem = detalheDominio;
                    }
                }
            }
            catch (Exception)
            {
                combo.SelectedIndex = 0;
            }
        }



        /// <summary>
        /// Runs after the combo passes validation on focus loss. With nothing selected, the
        /// manager's type is cleared to 0. Otherwise, if the manager still holds a type below 1,
        /// the change handler is replayed so the visible choice reaches the manager. Errors are
        /// shown on the combo and set _erro.
        /// </summary>
        private void cmbTipoParticipante_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (combo.SelectedItem == null)
                {
                    _companhiaAbertaGerenciador.AtribuirCodigoTipoParticipante(0);
                }
                else
                {
                    int codigo = _companhiaAbertaGerenciador.RetornarTipoParticipante();
                    if (codigo < 1)
                    {
                        cmbTipoParticipante_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _erro = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }

        /// <summary>
        /// A type is equivalent to itself and to its paired counterpart, in both directions:
        /// ComPersonalidadeJuridica with Dominio, OutrasCompanhias with Ausente, and
        /// ProdutoEstruturado with NaoEspecificado. Example: (OutrasCompanhias, Ausente) and
        /// (Ausente, OutrasCompanhias) both return true, while (OutrasCompanhias,
        /// ProdutoEstruturado) returns false. The change handler skips the deletion question only
        /// for equivalent pairs.
        /// </summary>
        private bool VerificaTipoParticipanteEquivalente(int codigoOpcao, int codigoOpcaoNovo)
        {
            bool retorno = false;
            
            if (codigoOpcao == codigoOpcaoNovo)
            {
                return true;                
            }

            if (codigoOpcao == (int)TipoParticipante.ComPersonalidadeJuridica
                && codigoOpcaoNovo == (int)TipoParticipante.Dominio)
            {
                retorno = true;                
            }
            else if (codigoOpcao == (int)TipoParticipante.OutrasCompanhias
                && codigoOpcaoNovo == (int)TipoParticipante.Ausente)
            {
                retorno = true;
            }
            else if (codigoOpcao == (int)TipoParticipante.ProdutoEstruturado
                && codigoOpcaoNovo == (int)TipoParticipante.NaoEspecificado)
            {
                retorno = true;
            }
            else if (codigoOpcao == (int)TipoParticipante.Dominio
                && codigoOpcaoNovo == (int)TipoParticipante.ComPersonalidadeJuridica)
            {
                retorno = true;
            }
            else if (codigoOpcao == (int)TipoParticipante.Ausente
                && codigoOpcaoNovo == (int)TipoParticipante.OutrasCompanhias)
            {
                retorno = true;
            }
            else if (codigoOpcao == (int)TipoParticipante.NaoEspecificado
                && codigoOpcaoNovo == (int)TipoParticipante.ProdutoEstruturado)
            {
                retorno = true;
            }
            else
            {
                retorno = false;
            }

            return retorno;

        }



        /// <summary>
        /// Applies a new participant type. Nothing happens when the selection equals the manager's
        /// type, which makes re-entry from SelecionarItemCombo harmless. Switching between types
        /// that are not equivalent, on a company that already has a registration number, first asks
        /// whether to delete securities data. With no item selected, the first cast throws, so the
        /// general catch marks the combo and sets _erro.
        /// </summary>
        private void cmbTipoParticipante_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                int codigoOpcao = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;

                if (codigoOpcao != _companhiaAbertaGerenciador.RetornarTipoParticipante())
                {
                    // A manager type of 0 means no type was chosen yet, so a first choice never
                    // triggers the deletion question.
                    if (_companhiaAbertaGerenciador.RetornarTipoParticipante() > 0)
                    {
                        if (!VerificaTipoParticipanteEquivalente(_companhiaAbertaGerenciador.RetornarTipoParticipante(), codigoOpcao) 
                            && _companhiaAbertaGerenciador.RetornarNumeroSequencialRegistroNORROVIO() != 0)
                        {
                            ValorMobiliarioMercadoNegociacaoGerenciador valorMobiliarioMercadoNegociacaoGerenciador =
                                new ValorMobiliarioMercadoNegociacaoGerenciador();

                             // Yes only records the decision. The deletion itself happens in
                             // Salvar after the record is saved, so closing without saving deletes
                             // nothing.
                             if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("APAGAR_VALORES_MOBILIARIOS_TODOS_DOCUMENTOS_NAO_ENTREGUES").DescricaoCompletaLiteral, false) == DialogResult.Yes)
                             {
                                _excluirValoresMobiliarios = true;
                             }
                             else
                             {
                                 // Selecting the old type again re-enters this handler, and that
                                 // inner call finds the old type equal to the manager's and does
                                 // nothing. Trace: the manager holds OutrasCompanhias, the user
                                 // picks ProdutoEstruturado and answers No. The combo shows
                                 // OutrasCompanhias again, the manager still holds it, and no code
                                 // is recalculated.
                                 SelecionarItemCombo(combo, _companhiaAbertaGerenciador.RetornarTipoParticipante());
                                 codigoOpcao = _companhiaAbertaGerenciador.RetornarTipoParticipante();
                                 _companhiaAbertaGerenciador.AtribuirCodigoTipoParticipante(codigoOpcao);
                                 return;
                             }
                        }
                    }

                    // The type must be assigned before CalcularNovoRegistroNorrovio. The branches below
                    // read the NORROVIO code back from the manager after that call.
                    _companhiaAbertaGerenciador.AtribuirCodigoTipoParticipante(codigoOpcao);

                    CalcularNovoRegistroNorrovio();

                    // True only for Dominio, Ausente and NaoEspecificado, which share one path
                    // that forces the registration status and resets the code.
                    bool isCiaPersonalidade = codigoOpcao == (int)TipoParticipante.Dominio || codigoOpcao == (int)TipoParticipante.Ausente ||
                                              codigoOpcao == (int)TipoParticipante.NaoEspecificado;

                    if (isCiaPersonalidade)
                    {
                        // The list is reloaded after the type change, so for these three types the
                        // RegistroAtivo entry is present and can be forced and locked.
                        CarregarComboSituacaoRegistroNorrovio();
                        SelecionarItemCombo(cmbSituacaoRegistroNorrovio, (int)SituacaoRegistroNORROVIO.RegistroAtivo);
                        cmbSituacaoRegistroNorrovio.Enabled = false;

                        maskedTextBoxCodigoNorrovio.Text = _companhiaAbertaGerenciador.RetornarCodigoNorrovio();
                        maskedTextBoxCodigoNorrovio.Enabled = false;

                        cmbCategoriaEmissor.Enabled = true;
                        // NaoEspecificado also forces the issuer category to Produtos and locks
                        // it. The line above re-enabled the category for the other two types.
                        if (codigoOpcao == (int)TipoParticipante.NaoEspecificado)
                        {
                            SelecionarItemCombo(cmbCategoriaEmissor, (int)CategoriaEmpresa.Produtos);
                            cmbCategoriaEmissor.Enabled = false;
                        }

                        // The net result of this branch for the NORROVIO code is an empty, enabled
                        // field, and the manager's code is also set to empty.
                        maskedTextBoxCodigoNorrovio.Text = "";
                        _companhiaAbertaGerenciador.AtribuirCodigoNorrovio(maskedTextBoxCodigoNorrovio.Text);

                        maskedTextBoxCodigoNorrovio.Enabled = true;

                        // For these three types the other combos lose their error marks. Their
                        // catch blocks also ignore ValorInvalidoExcecao for these types. Only the
                        // NORROVIO code, CNPJ and legal name are marked as unfilled.
                        ProvedorErro.SetError(cmbAtividade, string.Empty);
                        ProvedorErro.SetError(cmbCategoriaEmissor, string.Empty);
                        ProvedorErro.SetError(cmbNatureza, string.Empty);
                        ProvedorErro.SetError(cmbSituacaoCompanhiaAberta, string.Empty);
                        ProvedorErro.SetError(cmbSituacaoRegistroNorrovio, string.Empty);
                        ProvedorErro.SetError(cmbTipoEmpresa, string.Empty);
                        ProvedorErro.SetError(maskedTextBoxCodigoNorrovio, "campo não preenchido");
                        ProvedorErro.SetError(maskedTextBoxCnpj, "campo não preenchido");
                        ProvedorErro.SetError(txtRazaoSocial, "campo não preenchido");
                    }
                    else if (codigoOpcao == (int)TipoParticipante.ProdutoEstruturado)
                    {
                        // Structured products: the status list is reloaded and unlocked. The
                        // manager's code is kept only if it passes the OC check; otherwise only
                        // the box is cleared, and the manager keeps its code until the box's Leave
                        // handler pushes the new text.
                        CarregarComboSituacaoRegistroNorrovio();
                        cmbSituacaoRegistroNorrovio.Enabled = true;

                        maskedTextBoxCodigoNorrovio.Text = _companhiaAbertaGerenciador.RetornarCodigoNorrovio();
                        maskedTextBoxCodigoNorrovio.Enabled = true;
                        if (!Funcoes.ValidarCodigoNorrovio((int)TipoCodigoNorrovio.OC, maskedTextBoxCodigoNorrovio.Text))
                        {
                            maskedTextBoxCodigoNorrovio.Text = "";
                        }
                        SelecionarItemCombo(cmbCategoriaEmissor, (int)CategoriaEmpresa.Produtos);
                        cmbCategoriaEmissor.Enabled = false;
                    }
                    else
                    {
                        // Every other type: the status list is reloaded and unlocked, the code is
                        // kept only if it passes the type-0 check, and the category is unlocked. A
                        // category that was locked to Produtos stays selected but becomes
                        // editable.
                        CarregarComboSituacaoRegistroNorrovio();
                        cmbSituacaoRegistroNorrovio.Enabled = true;

                        maskedTextBoxCodigoNorrovio.Text = _companhiaAbertaGerenciador.RetornarCodigoNorrovio();
                        maskedTextBoxCodigoNorrovio.Enabled = true;
                        if (!Funcoes.ValidarCodigoNorrovio(0, maskedTextBoxCodigoNorrovio.Text))
                        {
                            maskedTextBoxCodigoNorrovio.Text = "";
                        }
                        cmbCategoriaEmissor.Enabled = true;
                    }
                }
            }

            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _erro = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }



        /// <summary>
        /// Leave runs before Validated, so the values usually match here already. This repeats the
        /// assignment only when the manager has no legal name or a different one, for example after
        /// Leave's assignment was rejected.
        /// </summary>
        private void txtRazaoSocial_Validated(object sender, EventArgs e)
        {
            string razaoSocial = _companhiaAbertaGerenciador.RetornarRazaoSocial();

            if (string.IsNullOrEmpty(razaoSocial))
            {
                txtRazaoSocial_Leave(sender, e);
            }
            else if (txtRazaoSocial.Text != razaoSocial)
            {
                txtRazaoSocial_Leave(sender, e);
            }
        }



        /// <summary>
        /// Assigns the text to the manager and marks the box with the translated message key
        /// carried by a rejection. The designer caps the box at 60 characters. A length error from
        /// the manager is handled like a value error. VerificarCampos calls this with the text box
        /// itself as the sender.
        /// </summary>
        private void txtRazaoSocial_Leave(object sender, EventArgs e)
        {
            TextBoxPadrao textBox = (TextBoxPadrao)sender;

            ProvedorErro.SetError(textBox, string.Empty);

            try
            {
                string razaoSocial = textBox.Text;
                _companhiaAbertaGerenciador.AtribuirRazaoSocial(razaoSocial);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(textBox, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(textBox, excecao.Message);
            }
        }



        /// <summary>
        /// Same retry pattern as the legal name. The box text excludes the mask literals of
        /// 00.000.000/0000-00, and it is compared with whatever the manager returns.
        /// </summary>
        private void maskedTextBoxCnpj_Validated(object sender, EventArgs e)
        {
            string cnpj = _companhiaAbertaGerenciador.RetornarCnpj();

            if (string.IsNullOrEmpty(cnpj))
            {
                maskedTextBoxCnpj_Leave(sender, e);
            }
            else if (maskedTextBoxCnpj.Text != cnpj)
            {
                maskedTextBoxCnpj_Leave(sender, e);
            }
        }



        /// <summary>
        /// The manager is updated before the control's own check runs. A value that the manager
        /// accepts but Validar(true) rejects is therefore stored while the box shows an error. If
        /// AtribuirCnpj throws, the control check is skipped.
        /// </summary>
        private void maskedTextBoxCnpj_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCnpj mtbCnpj = (MaskedTextBoxCnpj)sender;

            ProvedorErro.SetError(mtbCnpj, string.Empty);

            try
            {
                string cnpj = mtbCnpj.Text;
                _companhiaAbertaGerenciador.AtribuirCnpj(cnpj);
                mtbCnpj.Validar(true);
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mtbCnpj, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mtbCnpj, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mtbCnpj, excecao.Message);
            }
        }



        #region eventos combobox
        /// <summary>
        /// Same Validated pattern as the participant type, for the company type code.
        /// </summary>
        private void cmbTipoEmpresa_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (combo.SelectedItem == null)
                {
                    _companhiaAbertaGerenciador.AtribuirTipoEmpresa(0);
                }
                else
                {
                    int codigo = _companhiaAbertaGerenciador.RetornarTipoEmpresa();

                    if (codigo < 1)
                    {
                        cmbTipoEmpresa_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _erro = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }



        /// <summary>
        /// Same Validated pattern as the participant type, for the shareholder control species
        /// code.
        /// </summary>
        private void cmbNatureza_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (combo.SelectedItem == null)
                {
                    _companhiaAbertaGerenciador.AtribuirEspecieControleAcionario(0);
                }
                else
                {
                    int codigo = _companhiaAbertaGerenciador.RetornarEspecieControleAcionario();
                    if (codigo < 1)
                    {
                        cmbNatureza_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _erro = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }



        /// <summary>
        /// Same Validated pattern as the participant type, for the activity sector code.
        /// </summary>
        private void cmbAtividade_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (combo.SelectedItem == null)
                {
                    _companhiaAbertaGerenciador.AtribuirSetorAtividadeEmpresa(0);
                }
                else
                {
                    int codigo = _companhiaAbertaGerenciador.RetornarSetorAtividadeEmpresa();
                    if (codigo < 1)
                    {
                        cmbAtividade_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _erro = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }



        /// <summary>
        /// Pushes the selected company type into the manager. A null selection is ignored, so the
        /// manager keeps its previous value. Exceptions other than ValorInvalidoExcecao are always
        /// shown and set _erro.
        /// </summary>
        private void cmbTipoEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (((DetalheDominio)combo.SelectedItem) != null)
                {
                    int codigoOpcao = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    _companhiaAbertaGerenciador.AtribuirTipoEmpresa(codigoOpcao);
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                // The participant type is read when the value is rejected, so the same rejected
                // value is silent or flagged depending on the type chosen earlier.
                int tipoParticipante = _companhiaAbertaGerenciador.RetornarTipoParticipante();

                if (tipoParticipante != (int)TipoParticipante.Dominio && tipoParticipante != (int)TipoParticipante.Ausente
                       && tipoParticipante != (int)TipoParticipante.NaoEspecificado)
                {
                    ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                    _erro = true;
                }
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }



        /// <summary>
        /// Same pattern as the company type handler, pushing the shareholder control species code.
        /// </summary>
        private void cmbNatureza_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (((DetalheDominio)combo.SelectedItem) != null)
                {
                    int codigoOpcao = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    _companhiaAbertaGerenciador.AtribuirEspecieControleAcionario(codigoOpcao);
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                int tipoParticipante = _companhiaAbertaGerenciador.RetornarTipoParticipante();

                if (tipoParticipante != (int)TipoParticipante.Dominio && tipoParticipante != (int)TipoParticipante.Ausente
                       && tipoParticipante != (int)TipoParticipante.NaoEspecificado)
                {
                    ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                    _erro = true;
                }
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }



        /// <summary>
        /// Same pattern as the company type handler, pushing the activity sector code.
        /// </summary>
        private void cmbAtividade_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (((DetalheDominio)combo.SelectedItem) != null)
                {
                    int codigoOpcao = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    _companhiaAbertaGerenciador.AtribuirSetorAtividadeEmpresa(codigoOpcao);
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                int tipoParticipante = _companhiaAbertaGerenciador.RetornarTipoParticipante();

                if (tipoParticipante != (int)TipoParticipante.Dominio && tipoParticipante != (int)TipoParticipante.Ausente
                       && tipoParticipante != (int)TipoParticipante.NaoEspecificado)
                {
                    ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                    _erro = true;
                }
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }
        #endregion



        /// <summary>
        /// Same Validated pattern as the participant type, for the issuer category.
        /// </summary>
        private void cmbCategoriaEmissor_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (combo.SelectedItem == null)
                {
                    _companhiaAbertaGerenciador.AtribuirCategoriaEmissor(0);
                }
                else
                {
                    int codigo = _companhiaAbertaGerenciador.RetornarCategoriaEmissor();

                    if (codigo < 1)
                    {
                        cmbCategoriaEmissor_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _erro = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }

        /// <summary>
        /// Works like the participant type change. Changing an existing category on a registered
        /// company triggers the deletion question. Any different code asks, because there is no
        /// equivalence table here. No selects the old category again. That nested selection
        /// re-enters this handler with a code equal to the manager's, which skips the question and
        /// assigns the same value.
        /// </summary>
        private void cmbCategoriaEmissor_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (((DetalheDominio)combo.SelectedItem) != null)
                {
                    int codigoOpcao = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                            
                    // A manager category of 0, or a registration number of 0, means a first choice
                    // or an unsaved company, so the new code is assigned without asking.
                    if (_companhiaAbertaGerenciador.RetornarCategoriaEmissor() > 0 && _companhiaAbertaGerenciador.RetornarNumeroSequencialRegistroNORROVIO() != 0)
                    {
                        if (_companhiaAbertaGerenciador.RetornarCategoriaEmissor() != codigoOpcao)
                        {
                            ValorMobiliarioMercadoNegociacaoGerenciador valorMobiliarioMercadoNegociacaoGerenciador =
                            new ValorMobiliarioMercadoNegociacaoGerenciador();

                            if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("APAGAR_VALORES_MOBILIARIOS_TODOS_DOCUMENTOS_NAO_ENTREGUES").DescricaoCompletaLiteral, false) == DialogResult.Yes)
                            {
                                _excluirValoresMobiliarios = true;
                            }
                            else
                            {
                                SelecionarItemCombo(combo, _companhiaAbertaGerenciador.RetornarCategoriaEmissor());
                                codigoOpcao = _companhiaAbertaGerenciador.RetornarCategoriaEmissor();
                                _companhiaAbertaGerenciador.AtribuirCategoriaEmissor(codigoOpcao);
                                return;
                            }
                        }
                    }
                    _companhiaAbertaGerenciador.AtribuirCategoriaEmissor(codigoOpcao);
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                int tipoParticipante = _companhiaAbertaGerenciador.RetornarTipoParticipante();

                if (tipoParticipante != (int)TipoParticipante.Dominio && tipoParticipante != (int)TipoParticipante.Ausente
                       && tipoParticipante != (int)TipoParticipante.NaoEspecificado)
                {
                    ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                    _erro = true;
                }
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }

        /// <summary>
        /// Same Validated pattern as the participant type, for the registration status.
        /// </summary>
        private void cmbSituacaoRegistroNorrovio_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (combo.SelectedItem == null)
                {
                    _companhiaAbertaGerenciador.AtribuirSituacaoRegistroNorrovio(0);
                }
                else
                {
                    int codigo = _companhiaAbertaGerenciador.RetornarSituacaoRegistroNorrovio();
                    if (codigo < 1)
                    {
                        cmbSituacaoRegistroNorrovio_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _erro = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }



        /// <summary>
        /// Pushes the selected registration status. The catch blocks follow the same rule as the
        /// other combos: value errors are ignored for Dominio, Ausente and NaoEspecificado.
        /// </summary>
        private void cmbSituacaoRegistroNorrovio_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {

                if (((DetalheDominio)combo.SelectedItem) != null)
                {
                    int codigoOpcao = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    _companhiaAbertaGerenciador.AtribuirSituacaoRegistroNorrovio(codigoOpcao);
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                int tipoParticipante = _companhiaAbertaGerenciador.RetornarTipoParticipante();

                if (tipoParticipante != (int)TipoParticipante.Dominio && tipoParticipante != (int)TipoParticipante.Ausente
                       && tipoParticipante != (int)TipoParticipante.NaoEspecificado)
                {
                    ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                    _erro = true;
                }
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }



        /// <summary>
        /// Same Validated pattern as the participant type, for the company situation.
        /// </summary>
        private void cmbSituacaoCompanhiaAberta_Validated(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (combo.SelectedItem == null)
                {
                    _companhiaAbertaGerenciador.AtribuirSituacaoCompanhiaAberta(0);
                }
                else
                {
                    int codigo = _companhiaAbertaGerenciador.RetornarSituacaoCompanhiaAberta();
                    if (codigo < 1)
                    {
                        cmbSituacaoCompanhiaAberta_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                _erro = true;
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }



        /// <summary>
        /// Pushes the selected company situation, with the same error rules as the other combo
        /// change handlers.
        /// </summary>
        private void cmbSituacaoCompanhiaAberta_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxPadrao combo = (ComboBoxPadrao)sender;

            ProvedorErro.SetError(combo, string.Empty);

            try
            {
                if (((DetalheDominio)combo.SelectedItem) != null)
                {
                    int codigoOpcao = ((DetalheDominio)combo.SelectedItem).Dominio.CodigoOpcao;
                    _companhiaAbertaGerenciador.AtribuirSituacaoCompanhiaAberta(codigoOpcao);
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {
                int tipoParticipante = _companhiaAbertaGerenciador.RetornarTipoParticipante();

                if (tipoParticipante != (int)TipoParticipante.Dominio && tipoParticipante != (int)TipoParticipante.Ausente
                       && tipoParticipante != (int)TipoParticipante.NaoEspecificado)
                {
                    ProvedorErro.SetError(combo, LiteralTraduzida(excecao.Message).DescricaoLiteral);
                    _erro = true;
                }
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(combo, excecao.Message);
                _erro = true;
            }
        }


        /// <summary>
        /// The number is boxed as the sender, so subscribers must unbox it rather than expect this
        /// form. With no subscribers nothing is raised.
        /// </summary>
        private void DispararNovaCompanhia(int numeroSequencialRegistroNorrovio)
        {
            if (CompanhiaCriada != null)
            {
                CompanhiaCriada(numeroSequencialRegistroNorrovio, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Raises -1 on every close, including the close that follows a successful save.
        /// Subscribers can tell the close apart from a saved company by the value -1.
        /// </summary>
        private void FormularioCompanhia_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CompanhiaCriada != null)
            {
                CompanhiaCriada(-1, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Verifica se algum campo obrigatório ainda não foi preenchido
        /// </summary>
        private void VerificarCampos()
        {
            // Cleared first, so only errors raised during this replay count toward the save
            // decision.
            _erro = false;

            // Replaying with the current selection normally finds it equal to the manager's type
            // and only clears the error mark. A selection that differs is applied in full,
            // including the deletion question.
            cmbTipoParticipante_SelectedIndexChanged(cmbTipoParticipante, EventArgs.Empty);

            // The legal name and CNPJ handlers mark their controls but never set _erro. Only combo
            // handlers can make Salvar throw CAMPO_NAO_PREENCHIDO. The NORROVIO code handler is not
            // replayed here.
            txtRazaoSocial_Leave(txtRazaoSocial, EventArgs.Empty);

            maskedTextBoxCnpj_Leave(maskedTextBoxCnpj, EventArgs.Empty);

            // Each combo change handler pushes its current selection again. Values that are shown
            // but were never assigned reach the manager, and any rejection sets _erro.
            cmbCategoriaEmissor_SelectedIndexChanged(cmbCategoriaEmissor, EventArgs.Empty);
            
            cmbSituacaoRegistroNorrovio_SelectedIndexChanged(cmbSituacaoRegistroNorrovio, EventArgs.Empty);

            cmbSituacaoCompanhiaAberta_SelectedIndexChanged(cmbSituacaoCompanhiaAberta, EventArgs.Empty);

            cmbTipoEmpresa_SelectedIndexChanged(cmbTipoEmpresa, EventArgs.Empty);

            cmbNatureza_SelectedIndexChanged(cmbNatureza, EventArgs.Empty);

            cmbAtividade_SelectedIndexChanged(cmbAtividade, EventArgs.Empty);

        }

        #region INTERFACE
        /// <summary>
        /// Implements IFormulario. btnSalvar_Click calls it and shows any exception by translating
        /// the message as a literal key. The order is: open-form check, field replay, save,
        /// optional deletions, event.
        /// </summary>
        public void Salvar()
        {
            // Refuses to save while a securities form is open among the MDI children.
            // Form.ToString includes the type name, which is what the Contains test matches.
            // Before throwing, it advances the progress bar and disables the status strip.
            for (int i = 0; i < ((FormularioMdi)MdiParent).MdiChildren.Length; i++)
            {
                if (((FormularioMdi)MdiParent).MdiChildren[i].ToString().Contains("FormularioValorMobiliarioMercadoNegociacaoNovo"))
                {
                    ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                    ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
                    throw new Exception("VERIFICAR_VLMO_ABERTOS");
                }
            }

            VerificarCampos();

            // Example: if the participant type is OutrasCompanhias and the manager rejects the
            // empty natureza entry, that handler sets _erro. The save then stops with
            // CAMPO_NAO_PREENCHIDO before anything is written.
            if (_erro)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }



            _erro = false;

            // The manager's Salvar returns the registration number. That number is passed to
            // CompanhiaCriada as the event sender. It runs before the deletion below, so a save
            // that throws deletes nothing.
            int numeroSequencialRegistroNorrovio = _companhiaAbertaGerenciador.Salvar();

            // Runs only if the user agreed during a type or category change. The four deletions
            // use _numeroSequencialRegistroNorrovio as read at Load. The flag is cleared only
            // after all four finish, so a failure leaves it set for the next save.
            if(_excluirValoresMobiliarios)
            {
                ValorMobiliarioMercadoNegociacaoGerenciador valorMobiliarioMercadoNegociacaoGerenciador = new ValorMobiliarioMercadoNegociacaoGerenciador();

                valorMobiliarioMercadoNegociacaoGerenciador.ExcluirTudo(_numeroSequencialRegistroNorrovio);

                CotacaoValoresMobiliariosGerenciador cotacaoValoresMobiliariosGerenciador = new CotacaoValoresMobiliariosGerenciador();

                cotacaoValoresMobiliariosGerenciador.ExcluirTodos(_numeroSequencialRegistroNorrovio);

                MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador movimentacaoValoresMobiliariosMantidosTesourariaGerenciador = new MovimentacaoValoresMobiliariosMantidosTesourariaGerenciador();

                movimentacaoValoresMobiliariosMantidosTesourariaGerenciador.ExcluirTodos(_numeroSequencialRegistroNorrovio);

                OutrosValoresMobiliariosEmitidosGerenciador outrosValoresMobiliariosEmitidosGerenciador = new OutrosValoresMobiliariosEmitidosGerenciador();

                outrosValoresMobiliariosEmitidosGerenciador.ExcluirTodos(_numeroSequencialRegistroNorrovio);

                _excluirValoresMobiliarios = false;
            }

            // Raised last, so subscribers see the number only after any deletions have finished.
            DispararNovaCompanhia(numeroSequencialRegistroNorrovio);
        }

        public void Excluir()
        {

        }

        public void Limpar()
        {

        }

        /// <summary>
        /// Runs WinForms validation on the form, which can raise the Validated handlers above for
        /// the control being left.
        /// </summary>
        public void Validar()
        {
            Validate();
        }

        /// <summary>
        /// Delegates to the manager. btnSalvar_Click does nothing when this is false.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _companhiaAbertaGerenciador.HouveAlteracao;
            }
        }
        #endregion

        /// <summary>
        /// Pre-checks, then a save with progress feedback. The code checks read the box text, not
        /// the manager's value. Success closes the form. Failure shows the error and keeps the form
        /// open.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            bool cias = _companhiaAbertaGerenciador.RetornarTipoParticipante() == ((int)TipoParticipante.ComPersonalidadeJuridica ) ||
                        _companhiaAbertaGerenciador.RetornarTipoParticipante() == ((int)TipoParticipante.OutrasCompanhias);

            // For ComPersonalidadeJuridica and OutrasCompanhias, a code that fails the type-0
            // check only warns. Answering Yes lets the save go ahead.
            if(cias)
            {
                if (!Funcoes.ValidarCodigoNorrovio(0, maskedTextBoxCodigoNorrovio.Text))
                {
                    if (ExibirMensagens.PerguntaSimNao(this, "Cadastro de companhia", "Este código NORROVIO é inválido, Deseja continuar ?",false) == DialogResult.No)
                    {
                        return;
                    }
                   
                }
            }

            // For DispensadaRegistro, a code that fails that type's check blocks the save, with no
            // option to continue.
            if( _companhiaAbertaGerenciador.RetornarTipoParticipante() == ((int)TipoParticipante.DispensadaRegistro))
            {
                if (!Funcoes.ValidarCodigoNorrovio((int)TipoParticipante.DispensadaRegistro, maskedTextBoxCodigoNorrovio.Text))
                {
                    ExibirMensagens.Informacao(MdiParent, "Cadastro de companhia", "Este código NORROVIO é inválido para uma Companhia Dispensada de Registro.");
                    return;
                }
            }
            bool erro = false;

            // With nothing changed, the click does nothing and the form stays open. This check
            // comes after the code warnings, so the user can be asked about the code even when
            // there is nothing to save.
            if (!HouveAlteracao)
                return;

            try
            {
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                // On success the progress bar is stepped three times: before saving, after saving,
                // and after the success message. The tree view is then reloaded for the manager's
                // registration number.
                Salvar();

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();


                ExibirMensagens.Informacao(MdiParent,
                    LiteralTraduzida("SUCESSO").DescricaoLiteral,
                    "Companhia" + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();


                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                ((FormularioMdi)MdiParent).LoadTreeView(_companhiaAbertaGerenciador.RetornarNumeroSequencialRegistroNORROVIO());

            }
            catch (Exception excecao)
            {
                // Any exception, including the keys thrown by Salvar, is shown with its message
                // translated as a literal key, and the form stays open for correction.
                erro = true;

                ExibirMensagens.Erro(MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(excecao.Message).DescricaoLiteral, excecao);

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                // Closing raises FormClosed, which fires CompanhiaCriada with -1 after Salvar has
                // fired it with the saved number.
                if(!erro)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Pads, validates and pushes the NORROVIO code. The check type starts at 0, becomes OC for
        /// ProdutoEstruturado and the DispensadaRegistro value for that type, and equals the
        /// participant type itself for Ausente, Dominio and NaoEspecificado. Any rejection is shown
        /// on the box; this handler never sets _erro.
        /// </summary>
        private void maskedTextBoxCodigoNorrovio_Leave(object sender, EventArgs e)
        {
            MaskedTextBoxCodigoNorrovio mtbCodigoNORROVIO = (MaskedTextBoxCodigoNorrovio)sender;

            ProvedorErro.SetError(mtbCodigoNORROVIO, string.Empty);

            int tipoCodigoNorrovioValidacao = 0;
            if (_companhiaAbertaGerenciador.RetornarTipoParticipante() == (int)TipoParticipante.ProdutoEstruturado)
            {
                tipoCodigoNorrovioValidacao = (int)TipoCodigoNorrovio.OC;
            }

            int tipoParticipante = _companhiaAbertaGerenciador.RetornarTipoParticipante();

            if (tipoParticipante == (int)TipoParticipante.DispensadaRegistro)
            {
                tipoCodigoNorrovioValidacao = (int)TipoParticipante.DispensadaRegistro;
            }

            if (tipoParticipante == (int)TipoParticipante.Ausente ||
                tipoParticipante == (int)TipoParticipante.Dominio ||
                tipoParticipante == (int)TipoParticipante.NaoEspecificado)
            {
                tipoCodigoNorrovioValidacao = tipoParticipante;
            }

            try
            {
                // Left-pads the literal-free digits to six. Example: typing 1, 2, 3 and 4 gives
                // Text 1234, which is padded to 001234 and shown as 00123-4. Empty text becomes
                // 000000.
                mtbCodigoNORROVIO.Text = mtbCodigoNORROVIO.Text.PadLeft(6, '0');

                string textoMtb = mtbCodigoNORROVIO.Text;

                // When the padded text equals the manager's code nothing is assigned, and only the
                // control check runs.
                if (_companhiaAbertaGerenciador.RetornarCodigoNorrovio() != textoMtb)
                {
                    if (!String.IsNullOrEmpty(_companhiaAbertaGerenciador.RetornarCodigoNorrovio()))
                    {
                        // Replacing a stored code that fails the check with one that passes
                        // assigns it and validates it. Control validation is skipped for Dominio,
                        // Ausente and NaoEspecificado. Every other replacement goes to the branch
                        // below.
                        if (!Funcoes.ValidarCodigoNorrovio(tipoCodigoNorrovioValidacao, _companhiaAbertaGerenciador.RetornarCodigoNorrovio())
                            && Funcoes.ValidarCodigoNorrovio(tipoCodigoNorrovioValidacao, textoMtb))
                        {
                            _companhiaAbertaGerenciador.AtribuirCodigoNorrovio(textoMtb);

                            if (tipoCodigoNorrovioValidacao == (int)TipoParticipante.DispensadaRegistro)
                            {
                                mtbCodigoNORROVIO.ValidarNorrovioDispensada(false, tipoCodigoNorrovioValidacao);
                            }
                            else if (tipoCodigoNorrovioValidacao != (int)TipoParticipante.Dominio &&
                                tipoCodigoNorrovioValidacao != (int)TipoParticipante.Ausente &&
                                tipoCodigoNorrovioValidacao != (int) TipoParticipante.NaoEspecificado)
                            {
                                mtbCodigoNORROVIO.Validar(false);
                            }
                        }
                        else
                        {
                            // Lists every participant type again and selects the manager's stored
                            // type before the new code is assigned and checked with the computed
                            // check type.
                            CarregarComboTipoParticipante(true);

                            _companhiaAbertaGerenciador.AtribuirCodigoNorrovio(textoMtb);

                            if (tipoCodigoNorrovioValidacao == (int)TipoParticipante.DispensadaRegistro)
                            {
                                mtbCodigoNORROVIO.ValidarNorrovioDispensada(false, tipoCodigoNorrovioValidacao);
                            }
                            else
                            {
                                mtbCodigoNORROVIO.Validar(false, tipoCodigoNorrovioValidacao);
                            }
                        }

                    }
                    else
                    {
                        // The record has no code yet, so the text is assigned and then checked
                        // with the default control validation.
                        _companhiaAbertaGerenciador.AtribuirCodigoNorrovio(textoMtb);
                        mtbCodigoNORROVIO.Validar(false);
                    }

                }
                else
                {
                    if (tipoCodigoNorrovioValidacao == (int)TipoParticipante.DispensadaRegistro)
                    {
                        mtbCodigoNORROVIO.ValidarNorrovioDispensada(false, tipoCodigoNorrovioValidacao);
                    }
                    else
                    {
                        mtbCodigoNORROVIO.Validar(false, tipoCodigoNorrovioValidacao);
                    }
                }
            }
            catch (ValorInvalidoExcecao excecao)
            {     
                ProvedorErro.SetError(mtbCodigoNORROVIO, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (TamanhoInvalidoExcecao excecao)
            {
                ProvedorErro.SetError(mtbCodigoNORROVIO, LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(mtbCodigoNORROVIO, excecao.Message);
            }
        }

        /// <summary>
        /// Imports a company from the online service when it is not found locally. This needs
        /// internet access and the user's consent. The XML reply is read from root/CompanhiaAberta.
        /// Known element names fill the matching fields and any others are ignored. If any element
        /// was read, the company is saved with the given code and type, CompanhiaCriada is raised
        /// with the saved number, and the form closes.
        /// </summary>
        private void AtualizarInformacoesEmpresaWEB(int tipoParticipante, string codNORROVIO)
        {
            if (XMLOnline.VerificarAcessoInternet())
            {
                CompanhiaAberta comp = _companhiaAbertaGerenciador.SelecionarCompanhia(tipoParticipante,codNORROVIO);

                if (comp == null)
                {
                    if (ExibirMensagens.PerguntaSimNao(this, "", LiteralTraduzida("DESEJA_BUSCAR_INFORMACOES_CIA_ONLINE").DescricaoCompletaLiteral, false) == DialogResult.Yes)
                    {
                        XmlDocument doc = new XmlDocument();

                        // The service address comes from the UrlValidarDocumento setting, and the
                        // code and participant type are appended as query values.
                        string UrlConsultaCompanhia = ConfigurationManager.AppSettings["UrlValidarDocumento"].ToString() + "frmValidarArquivoEntrega.aspx?codigoNorrovio=" + codNORROVIO + "&codigotipoparticipante=" + tipoParticipante.ToString();

                        int wpTimeout1 = 0, wpTimeout2 = 0;

                        // A missing or non-numeric timeout setting sets both timeouts to 0, even
                        // if the first one parsed.
                        try
                        {
                            wpTimeout1 = int.Parse(ConfigurationManager.AppSettings["TimeoutUrlVerificarErrosWeb1"].ToString());
                            wpTimeout2 = int.Parse(ConfigurationManager.AppSettings["TimeoutUrlVerificarErrosWeb2"].ToString());
                        }
                        catch (Exception)
                        {
                            wpTimeout1 = 0;
                            wpTimeout2 = 0;
                        }

                        WebProxy wp = new WebProxy();
                        wp.Credentials = CredentialCache.DefaultNetworkCredentials;

                        doc = XMLOnline.CarregarXML(UrlConsultaCompanhia, 1, wpTimeout1, wpTimeout2);


                        foreach (XmlNode node in doc.ChildNodes)
                        {
                            if (node.Name == "root")
                            {
                                foreach (XmlNode node2 in node.ChildNodes)
                                {
                                    if (node2.Name == "CompanhiaAberta")
                                    {
                                        foreach (XmlNode node3 in node2.ChildNodes)
                                        {
                                            // Created on the first child element found. A reply
                                            // with no children under CompanhiaAberta leaves comp
                                            // null, and nothing is saved.
                                            if (comp == null)
                                            {
                                                comp = new CompanhiaAberta();
                                            }

                                            if (node3.Name == "CodigoSituacaoRegistroNorrovio")
                                            {
                                                // The Convert calls are not guarded here. A
                                                // malformed number, date or boolean in the reply
                                                // throws out of this method.
                                                comp.CodigoSituacaoRegistroNorrovio = Convert.ToInt32(node3.InnerText);
                                            }
                                            else if (node3.Name == "CodigoCategoriaEmissor")
                                            {
                                                comp.CodigoCategoriaEmissor = Convert.ToInt32(node3.InnerText);
                                            }
                                            else if (node3.Name == "CNPJ")
                                            {
                                                comp.NumeroCnpjCompanhiaAberta = node3.InnerText;
                                            }
                                            else if (node3.Name == "DataRegistroNorrovio")
                                            {
                                                comp.DataRegistroNorrovio = Convert.ToDateTime(node3.InnerText);
                                            }
                                            else if (node3.Name == "DataRegistroAtualCategoriaEmissor")
                                            {
                                                comp.DataRegistroAtualCategoriaEmissorNorrovio = Convert.ToDateTime(node3.InnerText);
                                            }
                                            else if (node3.Name == "DataInicioSituacaoRegistroNorrovio")
                                            {
                                                comp.DataInicioSituacaoRegistroNorrovio = Convert.ToDateTime(node3.InnerText);
                                            }
                                            else if (node3.Name == "CodigoNorrovio")
                                            {
                                                comp.CodigoNorrovio = node3.InnerText;
                                            }
                                            else if (node3.Name == "CodigoEspecieControleAcionario")
                                            {
                                                comp.CodigoEspecieControleAcionario = Convert.ToInt32(node3.InnerText);
                                            }
                                            else if (node3.Name == "CodigoSetorAtividadeEmpresa")
                                            {
                                                comp.CodigoSetorAtividadeEmpresa = Convert.ToInt32(node3.InnerText);
                                            }
                                            else if (node3.Name == "CodigoSituacaoCompanhiaAberta")
                                            {
                                                comp.CodigoSituacaoCompanhiaAberta = Convert.ToInt32(node3.InnerText);
                                            }
                                            else if (node3.Name == "DataConstituicaoEmpresa")
                                            {
                                                comp.DataConstituicaoEmpresa = Convert.ToDateTime(node3.InnerText);
                                            }
                                            else if (node3.Name == "DataInicioRazaoSocial")
                                            {
                                                comp.DataInicioRazaoSocial = Convert.ToDateTime(node3.InnerText);
                                            }
                                            else if (node3.Name == "DataInicioSituacaoCompanhiaAberta")
                                            {
                                                comp.DataInicioSituacaoCompanhiaAberta = Convert.ToDateTime(node3.InnerText);
                                            }
                                            else if (node3.Name == "DataUltimaAlteracaoControleAcionario")
                                            {
                                                comp.DataUltimaAlteracaoControleAcionario = Convert.ToDateTime(node3.InnerText);
                                            }
                                            else if (node3.Name == "IndicadorSociedadeAnonimaAtiva")
                                            {
                                                comp.IndicadorSociedadeAnonimaAtiva = Convert.ToBoolean(node3.InnerText);
                                            }
                                            else if (node3.Name == "NomeRazaoSocialCompanhiaAberta")
                                            {
                                                comp.NomeRazaoSocialCompanhiaAberta = node3.InnerText;
                                            }
                                            else if (node3.Name == "NumeroAnoEncerramentoExercicioSocial")
                                            {
                                                comp.NumeroAnoEncerramentoExercicioSocial = Convert.ToInt32(node3.InnerText);
                                            }
                                            else if (node3.Name == "NumeroMesEncerramentoExercicioSocial")
                                            {
                                                comp.NumeroMesEncerramentoExercicioSocial = Convert.ToInt32(node3.InnerText);
                                            }
                                            else if (node3.Name == "TipoEmpresa")
                                            {
                                                comp.TipoEmpresa = Convert.ToInt32(node3.InnerText);
                                            }
                                        }
                                    }
                                }

                            }

                        }

                        if (comp != null)
                        {
                            ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                            ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);
                            ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                            // The requested code and type replace whatever the reply contained.
                            comp.CodigoNorrovio = codNORROVIO;
                            comp.CodigoTipoParticipante = tipoParticipante;

                            // The manager takes the whole entity and saves it directly, so the
                            // per-field handlers and VerificarCampos do not run on this path.
                            _companhiaAbertaGerenciador.AtribuirEntidadeCompanhiaAberta(comp);
                            DispararNovaCompanhia(_companhiaAbertaGerenciador.Salvar());

                            ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                            ExibirMensagens.Informacao(MdiParent,
                            LiteralTraduzida("SUCESSO").DescricaoLiteral,
                               "Companhia" + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                            ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                            ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);

                            Close();
                        }

                    }

                }
            }

        }
    }
}
