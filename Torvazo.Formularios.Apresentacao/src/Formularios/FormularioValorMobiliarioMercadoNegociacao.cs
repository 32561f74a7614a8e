/*
 * Drives a two-level editing screen: security entries in the upper group and, for a selected
 * entry, the markets where it is traded in the lower group. On load it copies the selected
 * document's identity from the MDI parent, labels the controls from resources keyed by their Tag,
 * creates the manager with that document, and asks it to list entries using domain types picked by
 * the reference year. The combo boxes cascade: each choice fills the next list, headed by a blank
 * code-0 item, and clears the lists below it. Field values reach the manager when a control loses
 * focus or when Include is clicked, and any exception the manager throws becomes an error mark
 * beside the field. Grid clicks set the manager's selected row index, which Exclude and the market
 * group then act on.
 */
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioValorMobiliarioMercadoNegociacao : FormularioBase, IFormulario
    {
        #region [ Global ]

        /// <summary>
        /// Holds the entries, the draft item and the selected row indexes. Every load, include,
        /// exclude and save goes through it, so the Load handler creates it before any combo is
        /// bound, because binding can fire handlers that call it.
        /// </summary>
        private ValorMobiliarioMercadoNegociacaoGerenciador _valorMobiliarioGerenciador;
        /// <summary>
        /// Built in PopularObjetos from the MDI parent's selected document. ConfigurarApresentacao
        /// and the manager's constructor both read it, so PopularObjetos must run before them.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Set true after each include or exclude and false after a successful Salvar. Callers read
        /// it through HouveAlteracao.
        /// </summary>
        private Boolean _houveAlteracao = false;
        /// <summary>
        /// Set by AtribuirValorMobiliario when the manager rejects the value. ValidarCamposValor
        /// resets it before and after its check, so it reflects only the current attempt.
        /// </summary>
        private Boolean _erroValor = false;
        /// <summary>
        /// Shared by all five market Atribuir methods, so a failure in any one of them marks the
        /// whole include attempt as failed.
        /// </summary>
        private Boolean _erroMercado = false;
        private Boolean _carregando = false;
        /// <summary>
        /// Kept as a single instance and cleared and refilled in place, so a grid already bound to
        /// it follows the change without being rebound.
        /// </summary>
        private BindingList<ValorMobiliario> _valoresMobiliarios = new BindingList<ValorMobiliario>();
        private BindingList<MercadoNegociacao> _valoresMercadosNegociacao = new BindingList<MercadoNegociacao>();

        #endregion

        #region [ Construtor ]

        public FormularioValorMobiliarioMercadoNegociacao()
        {
            //### INICIALIZAR COMPONENTES ###//
            InitializeComponent();
        }

        #endregion

        #region [ Métodos ]

        /// <summary>
        /// Criar e Popular objetos iniciais
        /// </summary>
        private void PopularObjetos()
        {
            // Requires the form to be an MDI child of FormularioMdi, or the cast and member access
            // fail. Only the sequence number comes from the parent; the type, versions and
            // reference date are then asked from DocumentoGerenciador for that number.
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)this.MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;

            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);

            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
           
            _documento.DataReferenciaDocumento = documentoGerenciador.RetornarDataReferencia();
        }

        private void CarrregarEspecieMobiliario()
        {
            List<DetalheDominio> detalheDominioEspecieAcao = new List<DetalheDominio>();
            DetalheDominio detalheDominio = new DetalheDominio();
            detalheDominio.DescricaoOpcaoDominio = string.Empty;
            detalheDominio.Dominio.CodigoOpcao = 0;
            detalheDominioEspecieAcao.Add(detalheDominio);
            detalheDominioEspecieAcao.AddRange(_valorMobiliarioGerenciador.ListarDominiosEspecieValorMobiliario());
            
            // Binding selects the blank first item, so the species stays unset (code 0) until the
            // user picks one. Binding can also raise SelectedIndexChanged and so run
            // CarregarValorMobiliario.
            cboEspecieMobiliario.DataSource = detalheDominioEspecieAcao;
            cboEspecieMobiliario.DisplayMember = "DescricaoOpcaoDominio";
            cboEspecieMobiliario.Enabled = true;

            // The dependent combos are emptied and disabled so that none shows options left over
            // from an earlier species.
            cboValorMobiliario.DataSource = null;
            cboValorMobiliario.Enabled = false;
            cboEspecieAcao.DataSource = null;
            cboEspecieAcao.Enabled = false;
            cboClasseAcao.DataSource = null;
            cboClasseAcao.Enabled = false;
        }

        private void CarregarValorMobiliario()
        {
            List<DetalheDominio> detalheDominioEspecieAcao = new List<DetalheDominio>();
            DetalheDominio detalheDominio = new DetalheDominio();
            if (((DetalheDominio)cboEspecieMobiliario.SelectedItem).Dominio.CodigoOpcao != 0)
            {
                detalheDominio.DescricaoOpcaoDominio = string.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                detalheDominioEspecieAcao.Add(detalheDominio);
            
            }
            // Whatever species is chosen, the action species and class combos are emptied, because
            // their lists depend on the choices above them.
            cboEspecieAcao.DataSource = null;
            cboEspecieAcao.Enabled = false;
            cboClasseAcao.DataSource = null;
            cboClasseAcao.Enabled = false;
        }

        private void CarregarEspecieAcao()
        {
            List<DetalheDominio> detalheDominioEspecieAcao = new List<DetalheDominio>();
            DetalheDominio detalheDominio = new DetalheDominio();
            // Only a real security value (non-null, code not 0) loads the action species. For
            // example, code 3 calls ListarDominiosEspecieAcao(3); a code outside the Int16 range
            // makes Convert.ToInt16 throw. Choosing the placeholder leaves this combo as it is but
            // still clears the class combo.
            if (cboValorMobiliario.SelectedItem != null && ((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao != 0)
            {
                detalheDominio.DescricaoOpcaoDominio = string.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                detalheDominioEspecieAcao.Add(detalheDominio);
                detalheDominioEspecieAcao.AddRange(_valorMobiliarioGerenciador.ListarDominiosEspecieAcao(Convert.ToInt16(((DetalheDominio)cboValorMobiliario.SelectedItem).Dominio.CodigoOpcao)));
                cboEspecieAcao.DataSource = detalheDominioEspecieAcao;
                cboEspecieAcao.DisplayMember = "DescricaoOpcaoDominio";
                cboEspecieAcao.Enabled = true;
            }
            cboClasseAcao.DataSource = null;
            cboClasseAcao.Enabled = false;
        }

        private void CarregarClasseAcao()
        {
            List<DetalheDominio> detalheDominioEspecieAcao = new List<DetalheDominio>();
            DetalheDominio detalheDominio = new DetalheDominio();
            // Uses the same gate, keyed on the action species. Unlike CarregarEspecieAcao, it
            // leaves the class combo untouched when the placeholder is chosen.
            if (cboEspecieAcao.SelectedItem != null && ((DetalheDominio)cboEspecieAcao.SelectedItem).Dominio.CodigoOpcao != 0)
            {
                detalheDominio.DescricaoOpcaoDominio = string.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                detalheDominioEspecieAcao.Add(detalheDominio);
                detalheDominioEspecieAcao.AddRange(_valorMobiliarioGerenciador.ListarDominiosClasseAcao(Convert.ToInt16(((DetalheDominio)cboEspecieAcao.SelectedItem).Dominio.CodigoOpcao)));
                cboClasseAcao.DataSource = detalheDominioEspecieAcao;
                cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
                cboClasseAcao.Enabled = true;
            }
        }

        private void CarregarMercadoNegociacao()
        {
            List<DetalheDominio> detalheDominioEspecieAcao = new List<DetalheDominio>();
            DetalheDominio detalheDominio = new DetalheDominio();
            detalheDominio.DescricaoOpcaoDominio = string.Empty;
            detalheDominio.Dominio.CodigoOpcao = 0;
            detalheDominioEspecieAcao.Add(detalheDominio);
        }

        private void CarregarEntidadeAdministradora()
        {
            List<DetalheDominio> detalheDominioEspecieAcao = new List<DetalheDominio>();
            DetalheDominio detalheDominio = new DetalheDominio();
            // The entity list does not depend on which market is chosen, only on whether one is:
            // any non-zero market code loads the full list. With the placeholder chosen, the combo
            // keeps its current contents and state.
            if (cboMercadoNegociados.SelectedItem != null && ((DetalheDominio)cboMercadoNegociados.SelectedItem).Dominio.CodigoOpcao != 0)
            {
                detalheDominio.DescricaoOpcaoDominio = string.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                detalheDominioEspecieAcao.Add(detalheDominio);
                detalheDominioEspecieAcao.AddRange(_valorMobiliarioGerenciador.ListarDominiosEntidadesAdministradoras());
                // Binding can raise this combo's SelectedIndexChanged and so run
                // CarregarSegmentoMercado.
                cboEntidadeAdministradora.DataSource = detalheDominioEspecieAcao;
                cboEntidadeAdministradora.DisplayMember = "DescricaoOpcaoDominio";
                cboEntidadeAdministradora.Enabled = true;
            }
        }

        private void CarregarSegmentoMercado()
        {
            List<DetalheDominio> detalheDominioEspecieAcao = new List<DetalheDominio>();
            DetalheDominio detalheDominio = new DetalheDominio();
            // The segment list is keyed on the market code, not on the entity, even though an
            // entity change is what triggers this load.
            if (cboMercadoNegociados.SelectedItem != null && ((DetalheDominio)cboMercadoNegociados.SelectedItem).Dominio.CodigoOpcao != 0)
            {
                detalheDominio.DescricaoOpcaoDominio = string.Empty;
                detalheDominio.Dominio.CodigoOpcao = 0;
                detalheDominioEspecieAcao.Add(detalheDominio);

                // The reference year of the parent's selected document picks the list variant: a
                // document dated 2017 passes false, one dated 2018 or later passes true.
                if (((FormularioMdi)this.MdiParent).DocumentoSelecionado.DataReferenciaDocumento.Year < 2018)
                    detalheDominioEspecieAcao.AddRange(_valorMobiliarioGerenciador.ListarDominiosSegmentoMercado(Convert.ToInt16(((DetalheDominio)cboMercadoNegociados.SelectedItem).Dominio.CodigoOpcao), false));
                else
                    detalheDominioEspecieAcao.AddRange(_valorMobiliarioGerenciador.ListarDominiosSegmentoMercado(Convert.ToInt16(((DetalheDominio)cboMercadoNegociados.SelectedItem).Dominio.CodigoOpcao), true));
                
                cboSegmentoMercado.DataSource = detalheDominioEspecieAcao;
                cboSegmentoMercado.DisplayMember = "DescricaoOpcaoDominio";
                cboSegmentoMercado.Enabled = true;
            }
        }

        private void ValidarCamposValor()
        {
            // Only the security value is sent to the manager again. A rejection has already set
            // its error mark, and the bare exception only aborts the caller's include sequence;
            // the flag is reset before the throw so the next attempt starts clean.
            _erroValor = false;
            AtribuirValorMobiliario((DetalheDominio)cboValorMobiliario.SelectedItem);
            if (_erroValor){
                _erroValor = false;
                throw new System.Exception();
            }

        }

        private void ValidarCamposMercado()
        {
            // All five fields are sent before the flag is checked, so each invalid field gets its
            // own mark in a single click instead of the check stopping at the first failure.
            _erroMercado = false;
            AtribuirMercado((DetalheDominio)cboMercadoNegociados.SelectedItem);
            AtribuirEntidadeAdministradora((DetalheDominio)cboEntidadeAdministradora.SelectedItem);
            AtribuirSegmentoMercado((DetalheDominio)cboSegmentoMercado.SelectedItem);
            AtribuirDataInicioNegociacao(txtInicioNegociacao.Text);
            AtribuirDataFimNegociacao(txtFimNegociacao.Text);
            if (_erroMercado)
            {
                _erroMercado = false;
                throw new System.Exception();
            }
        }

        #endregion

        #region [ Implementação da Interface ]

        public void Salvar()
        {
            // Validates first so the active control's validation events run before the manager
            // saves. After the save, both field sets are reset.
            Validar();
            _valorMobiliarioGerenciador.Salvar();
            // The pending-change flag drops only after a successful save; if Salvar throws, the
            // flag stays true and the fields keep their values.
            _houveAlteracao = false;
            LimparCamposMercado();
            LimparCampos();
        }

        public Boolean HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        public void Validar()
        {
            this.Validate();
        }

        public void Excluir()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void Limpar()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        #endregion

        #region [ Eventos ]
        
        private void FormularioValorMobiliarioMercadoNegociacao_Load(object sender, EventArgs e)
        {
            // Order matters: PopularObjetos fills _documento, which ConfigurarApresentacao and the
            // manager's constructor need, and the manager must exist before the combos and grids
            // are loaded.
            _carregando = true;
            PopularObjetos();
            ConfigurarApresentacao();
            _valorMobiliarioGerenciador = new ValorMobiliarioMercadoNegociacaoGerenciador(_documento);
            // The reference year picks the pair of domain types passed to Listar: a document dated
            // 2017 uses the _2016 pair, one dated 2018 uses the _2107/_2017 pair.
            if (_documento.DataReferenciaDocumento.Year < 2018)
                _valorMobiliarioGerenciador.Listar(_documento.NumeroSequencialDocumento, TipoDominio.TIPO_ESPECIE_VALOR_MOBILIARIO_NEGOCIACAO_2016.GetHashCode(), TipoDominio.TIPO_VALOR_MOBILIARIO_NEGOCIADO_2016.GetHashCode());
            else
                _valorMobiliarioGerenciador.Listar(_documento.NumeroSequencialDocumento, TipoDominio.TIPO_ESPECIE_VALOR_MOBILIARIO_NEGOCIACAO_2107.GetHashCode(), TipoDominio.TIPO_VALOR_MOBILIARIO_NEGOCIADO_2017.GetHashCode());
            CarrregarEspecieMobiliario();
            CarregarValoresMobiliarios();
            CarregarMercadosNegociacao();
        }

        private void FormularioValorMobiliarioMercadoNegociacao_Validated(object sender, EventArgs e)
        {
            _carregando = false;
        }

        /// <summary>
        /// Each combo change refills only the next level; the loader it calls clears whatever sits
        /// further down.
        /// </summary>
        private void cboEspecieMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarValorMobiliario();
        }

        private void cboValorMobiliario_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarEspecieAcao();
        }

        private void cboEspecieAcao_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarClasseAcao();
        }

        private void cboEntidadeAdministradora_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregarSegmentoMercado();
        }

        private void cboMercadoNegociados_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The market is sent to the manager at once, before the entity list loads, so the
            // manager holds the choice even if the user never leaves the combo.
            AtribuirMercado((DetalheDominio)((MetroComboBox)sender).SelectedItem);
            CarregarEntidadeAdministradora();
        }

        private void btnValorIncluir_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed check throws out of ValidarCamposValor before IncluirItem runs, so
                // nothing is added and the error marks stay visible. The catch below also absorbs
                // any exception from the include or reload steps.
                ValidarCamposValor();
                _valorMobiliarioGerenciador.IncluirItem();
                // The grid is refreshed before clearing, because LimparCampos resets the manager's
                // selected index to -1 and hides the market group.
                CarregarValoresMobiliarios();
                LimparCampos();
                _houveAlteracao = true;
            }
            catch (Exception)
            {
            }

            
        }

        private void LimparCampos()
        {
            // Selecting index 0 picks the blank species. This can raise SelectedIndexChanged and
            // run CarregarValorMobiliario, whose clearing the following lines repeat while also
            // removing the error marks.
            cboEspecieMobiliario.SelectedIndex = 0;
            ProvedorErro.SetError(cboEspecieMobiliario, string.Empty);
            cboValorMobiliario.DataSource = null;
            cboValorMobiliario.Enabled = false;
            ProvedorErro.SetError(cboValorMobiliario, string.Empty);
            cboEspecieAcao.DataSource = null;
            cboEspecieAcao.Enabled = false;
            ProvedorErro.SetError(cboEspecieAcao, string.Empty);
            cboClasseAcao.DataSource = null;
            cboClasseAcao.Enabled = false;
            ProvedorErro.SetError(cboClasseAcao, string.Empty);
            txtInicioListagem.Text = string.Empty;
            ProvedorErro.SetError(txtInicioListagem, string.Empty);
            // An index of -1 means no value row is selected. The market fields are then cleared
            // and the market group is hidden, because markets belong to a selected value row.
            _valorMobiliarioGerenciador.AtribuirIndexSelecionado(-1);
            LimparCamposMercado();
            EstadoMercadoNegociacao(false);
        }

        private void LimparCamposMercado()
        {
            cboMercadoNegociados.SelectedIndex = 0;
            ProvedorErro.SetError(cboMercadoNegociados, string.Empty);
            cboEntidadeAdministradora.DataSource = null;
            cboEntidadeAdministradora.Enabled = false;
            ProvedorErro.SetError(cboEntidadeAdministradora, string.Empty);
            cboSegmentoMercado.DataSource = null;
            cboSegmentoMercado.Enabled = false;
            ProvedorErro.SetError(cboSegmentoMercado, string.Empty);
            txtInicioNegociacao.Text = string.Empty;
            ProvedorErro.SetError(txtInicioNegociacao, string.Empty);
            txtFimNegociacao.Text = string.Empty;
            ProvedorErro.SetError(txtFimNegociacao, string.Empty);
            // An index of -1 means no market row is selected, so Exclude has no row to act on
            // until the grid is clicked again.
            _valorMobiliarioGerenciador.AtribuirIndexMercadoSelecionado(-1);
        }

        private void PreencherMercadosNegociacao()
        {
            // Copies the manager's selected market row into the controls by matching CodigoOpcao.
            // For example, a stored market code 2 selects the item with code 2, and when nothing
            // matches the combo keeps its current item. Each level must be matched before the next
            // list loads, because the entity and segment loaders read the market combo's
            // selection.
            if (cboMercadoNegociados.DataSource != null)
            {
                foreach (DetalheDominio d in (IList<DetalheDominio>)cboMercadoNegociados.DataSource)
                {
                    if (d.Dominio.CodigoOpcao == _valorMobiliarioGerenciador.RetornarMercado().Dominio.CodigoOpcao)
                    {
                        // Selecting the item raises this combo's SelectedIndexChanged, which sends
                        // the same market back to the manager and loads the entity list.
                        cboMercadoNegociados.SelectedItem = d;
                        break;
                    }

                }
            }
            CarregarEntidadeAdministradora();
            if (cboEntidadeAdministradora.DataSource != null)
            {
                foreach (DetalheDominio d in (IList<DetalheDominio>)cboEntidadeAdministradora.DataSource)
                {
                    if (d.Dominio.CodigoOpcao == _valorMobiliarioGerenciador.RetornarEntidadeAdministradora().Dominio.CodigoOpcao)
                    {
                        cboEntidadeAdministradora.SelectedItem = d;
                        break;
                    }

                }
            }
            // Reloads the segment list from the market now selected before matching the stored
            // segment.
            CarregarSegmentoMercado();
            if (cboSegmentoMercado.DataSource != null)
            {
                foreach (DetalheDominio d in (IList<DetalheDominio>)cboSegmentoMercado.DataSource)
                {
                    if (d.Dominio.CodigoOpcao == _valorMobiliarioGerenciador.RetornarSegmentoMercado().Dominio.CodigoOpcao)
                    {
                        cboSegmentoMercado.SelectedItem = d;
                        break;
                    }

                }
            }
            // The dates arrive from the manager already formatted as text and go straight into the
            // masked boxes.
            txtInicioNegociacao.Text = _valorMobiliarioGerenciador.RetornarDataInicioNegociacao();
            txtFimNegociacao.Text = _valorMobiliarioGerenciador.RetornarDataFimNegociacao();
        }

        private void CarregarValoresMobiliarios()
        {
            // Clearing the shared list also empties a grid that was bound earlier. Binding happens
            // only when the manager returns at least one item, so an empty first load leaves the
            // grid showing only its five declared columns.
            _valoresMobiliarios.Clear();
            if (_valorMobiliarioGerenciador.RetornarValoresMobiliarios() != null && _valorMobiliarioGerenciador.RetornarValoresMobiliarios().Count > 0)
            {
                foreach (ValorMobiliario valorMobiliario in _valorMobiliarioGerenciador.RetornarValoresMobiliarios())
                {
                    _valoresMobiliarios.Add(valorMobiliario);
                }
                dgvValorMobiliario.DataSource = _valoresMobiliarios;
                // Positions 5 to 11 are the columns added after the five declared ones and are
                // hidden. The grid therefore needs at least 12 columns after binding, or the
                // indexer throws.
                dgvValorMobiliario.Columns[5].Visible = false;
                dgvValorMobiliario.Columns[6].Visible = false;
                dgvValorMobiliario.Columns[7].Visible = false;
                dgvValorMobiliario.Columns[8].Visible = false;
                dgvValorMobiliario.Columns[9].Visible = false;
                dgvValorMobiliario.Columns[10].Visible = false;
                dgvValorMobiliario.Columns[11].Visible = false;
            }
            // No row is left selected, which matches the manager's reset index.
            dgvValorMobiliario.ClearSelection();
            dgvValorMobiliario.Refresh();
        }

        private void CarregarMercadosNegociacao()
        {
            // Follows the same pattern for the market grid, where positions 5 to 10 are hidden.
            _valoresMercadosNegociacao.Clear();
            if (_valorMobiliarioGerenciador.RetornarMercadosNegociacao() != null && _valorMobiliarioGerenciador.RetornarValoresMobiliarios().Count > 0)
            {
                foreach (MercadoNegociacao mercadoNegociacao in _valorMobiliarioGerenciador.RetornarMercadosNegociacao())
                {
                    _valoresMercadosNegociacao.Add(mercadoNegociacao);
                }
                dgvMercadoNegociacao.DataSource = _valoresMercadosNegociacao;
                dgvMercadoNegociacao.Columns[5].Visible = false;
                dgvMercadoNegociacao.Columns[6].Visible = false;
                dgvMercadoNegociacao.Columns[7].Visible = false;
                dgvMercadoNegociacao.Columns[8].Visible = false;
                dgvMercadoNegociacao.Columns[9].Visible = false;
                dgvMercadoNegociacao.Columns[10].Visible = false;
            }
            dgvMercadoNegociacao.ClearSelection();
        }

        /// <summary>
        /// The Leave handlers push each field to the manager as focus moves, so an error mark
        /// appears as soon as the user tabs out, not only when Include is clicked.
        /// </summary>
        private void cboValorMobiliario_Leave(object sender, EventArgs e)
        {
            AtribuirValorMobiliario((DetalheDominio)((MetroComboBox)sender).SelectedItem);
        }

        private void cboMercadoNegociados_Leave(object sender, EventArgs e)
        {
            AtribuirMercado((DetalheDominio)((MetroComboBox)sender).SelectedItem);
        }

        private void cboEntidadeAdministradora_Leave(object sender, EventArgs e)
        {
            AtribuirEntidadeAdministradora((DetalheDominio)((MetroComboBox)sender).SelectedItem);
        }

        private void cboSegmentoMercado_Leave(object sender, EventArgs e)
        {
            AtribuirSegmentoMercado((DetalheDominio)((MetroComboBox)sender).SelectedItem);
        }

        private void txtInicioNegociacao_Leave(object sender, EventArgs e)
        {
            AtribuirDataInicioNegociacao(((MaskedTextBoxData)sender).Text);
        }

        private void txtFimNegociacao_Leave(object sender, EventArgs e)
        {
            AtribuirDataFimNegociacao(((MaskedTextBoxData)sender).Text);
        }

        private void dgvValorMobiliario_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on any cell, including a header cell (row index -1), sets the index and
            // shows the market group.
            _valorMobiliarioGerenciador.AtribuirIndexSelecionado(e.RowIndex);
            EstadoMercadoNegociacao(true);
        }

        private void dgvMercadoNegociacao_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // CellContentClick fires only when the click lands on a cell's content, not on the
            // empty area of a cell.
            _valorMobiliarioGerenciador.AtribuirIndexMercadoSelecionado(e.RowIndex);
            PreencherMercadosNegociacao();
        }

        private void AtribuirValorMobiliario(DetalheDominio detalheDominio)
        {
            // The manager checks and stores the value. Its exception message is a literal key,
            // translated through LiteralTraduzida for the error mark; the mark is cleared only
            // while the combo is enabled.
            try
            {
                _valorMobiliarioGerenciador.AtribuirValorMobiliarioNegociado(detalheDominio);
                if (cboValorMobiliario.Enabled)
                {
                    ProvedorErro.SetError(cboValorMobiliario, string.Empty);
                }
            }
            catch (Exception ex)
            {
                _erroValor = true;
                ProvedorErro.SetError(cboValorMobiliario, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void AtribuirMercado(DetalheDominio detalhe)
        {
            // The market fields follow the same pattern but always clear the mark on success, and
            // each failure sets _erroMercado.
            try
            {
                _valorMobiliarioGerenciador.AtribuirMercados(detalhe);
                ProvedorErro.SetError(cboMercadoNegociados, string.Empty);
            }
            catch (Exception ex)
            {
                _erroMercado = true;
                ProvedorErro.SetError(cboMercadoNegociados, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void AtribuirEntidadeAdministradora(DetalheDominio detalhe)
        {
            try
            {
                _valorMobiliarioGerenciador.AtribuirEntidadeAdministradora(detalhe);
                ProvedorErro.SetError(cboEntidadeAdministradora, string.Empty);
            }
            catch (Exception ex)
            {
                _erroMercado = true;
                ProvedorErro.SetError(cboEntidadeAdministradora, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void AtribuirSegmentoMercado(DetalheDominio detalhe)
        {
            try
            {
                _valorMobiliarioGerenciador.AtribuirSegmentoMercado(detalhe);
                ProvedorErro.SetError(cboSegmentoMercado, string.Empty);
            }
            catch (Exception ex)
            {
                _erroMercado = true;
                ProvedorErro.SetError(cboSegmentoMercado, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void AtribuirDataInicioNegociacao(String data)
        {
            // The masked text is passed as typed, for example 01/02/2020 in the pt-BR
            // day/month/year order. Any parsing or range check happens in the manager.
            try
            {
                _valorMobiliarioGerenciador.AtribuirDataInicioNegociacao(data);
                ProvedorErro.SetError(txtInicioNegociacao, string.Empty);
            }
            catch (Exception ex)
            {
                _erroMercado = true;
                ProvedorErro.SetError(txtInicioNegociacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void AtribuirDataFimNegociacao(String data)
        {
            try
            {
                _valorMobiliarioGerenciador.AtribuirDataFimNegociacao(data);
                ProvedorErro.SetError(txtFimNegociacao, string.Empty);
            }
            catch (Exception ex)
            {
                _erroMercado = true;
                ProvedorErro.SetError(txtFimNegociacao, LiteralTraduzida(ex.Message).DescricaoLiteral);
            }
        }

        private void btnValorLimpar_Click(object sender, EventArgs e)
        {
            LimparCampos();
        }

        private void EstadoMercadoNegociacao(bool estado)
        {
            // The group starts hidden. It is shown after a value row is clicked and hidden again
            // by LimparCampos.
            grbMercadoNegociacao.Visible = estado;
            if (estado)
            {
                CarregarMercadoNegociacao();
            }
        }

        private void btnIncluirMercado_Click(object sender, EventArgs e)
        {
            // Works like the value include, but on success only the market fields are cleared, so
            // the selected value row stays active for adding further markets.
            try
            {
                ValidarCamposMercado();
                _valorMobiliarioGerenciador.IncluirItemMercadoNegociacao();
                CarregarMercadosNegociacao();
                LimparCamposMercado();
                _houveAlteracao = true;
            }
            catch (Exception)
            {
            }

           
        }

        private void btnValorExcluir_Click(object sender, EventArgs e)
        {
            // Removes the row at the manager's selected index, set by the last grid click.
            // LimparCampos then resets that index.
            _valorMobiliarioGerenciador.ExcluirItemNegociacao();
            CarregarValoresMobiliarios();
            LimparCampos();
            _houveAlteracao = true;
        }

        private void btnExcluirMercado_Click(object sender, EventArgs e)
        {
            // Removes the market row at the index set by the last market grid click, then reloads
            // the grid and resets the index to -1.
            _valorMobiliarioGerenciador.ExcluirItemMercadoNegociacao();
            CarregarMercadosNegociacao();
            LimparCamposMercado();
            _houveAlteracao = true;
        }

        private void btnLimparMercado_Click(object sender, EventArgs e)
        {
            LimparCamposMercado();
        }

        #endregion

        #region [ Apresentacao ]

        private void ConfigurarApresentacao()
        {
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;
            // Loads the literal resources for the document's type and versions, so this must run
            // after PopularObjetos. Each control's Tag is its resource key: the short description
            // becomes the control's Text and the full description its tooltip, replacing the
            // initial text.
            ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblEspecieMobiliario.Tag.ToString());
            lblEspecieMobiliario.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEspecieMobiliario, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblValorMobiliario.Tag.ToString());
            lblValorMobiliario.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblValorMobiliario, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblEspecieAcao.Tag.ToString());
            lblEspecieAcao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEspecieAcao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblClasseAcao.Tag.ToString());
            lblClasseAcao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblClasseAcao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblInicioListagem.Tag.ToString());
            lblInicioListagem.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblInicioListagem, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(btnValorLimpar.Tag.ToString());
            btnValorLimpar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnValorLimpar, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(btnValorIncluir.Tag.ToString());
            btnValorIncluir.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnValorIncluir, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(btnValorExcluir.Tag.ToString());
            btnValorExcluir.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnValorExcluir, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblMercadoNegociados.Tag.ToString());
            lblMercadoNegociados.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblMercadoNegociados, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblEntidadeAdministradora.Tag.ToString());
            lblEntidadeAdministradora.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblEntidadeAdministradora, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblSegmentoMercado.Tag.ToString());
            lblSegmentoMercado.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblSegmentoMercado, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblInicioNegociacao.Tag.ToString());
            lblInicioNegociacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblInicioNegociacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(lblFimNegociacao.Tag.ToString());
            lblFimNegociacao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblFimNegociacao, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(btnLimparMercado.Tag.ToString());
            btnLimparMercado.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnLimparMercado, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(btnIncluirMercado.Tag.ToString());
            btnIncluirMercado.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnIncluirMercado, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(btnExcluirMercado.Tag.ToString());
            btnExcluirMercado.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(btnExcluirMercado, tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);

        }

        #endregion

    }
}
