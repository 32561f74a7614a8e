/*
 * Lets the user edit the list of patent, trademark and franchise records (PatentesMarcasFranquias)
 * that belongs to the document selected in the MDI parent, leaving the record state to
 * AtivosIntangiveisGerenciador. On Load it reads the document, creates the manager, fills the type
 * combo from the domain list, relabels the controls from literal resources, binds the grid and
 * hides its internal columns. On Shown it selects a grid row and turns the save button off. The
 * KeyUp, Leave and Validated events of each field copy the control's value into the manager and
 * then set or clear an error mark on that control. The grid's include, delete and save buttons
 * work on the manager's selected item, and bttSalvar saves the whole list with progress-bar and
 * message feedback.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Utilidades;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioAtivosIntangiveis : FormularioBase, IFormulario
    {
        #region Atributos da Classe

        /// <summary>
        /// Created in the Load handler from _documento. Every Atribuir/Retornar method and
        /// HouveAlteracao goes through it, so calling any of them before Load has run would throw a
        /// NullReferenceException.
        /// </summary>
        private AtivosIntangiveisGerenciador _gerenciador;
        /// <summary>
        /// The grid's data source. AtualizarDataSourceGrid replaces it with a new BindingList each
        /// time instead of changing the existing one.
        /// </summary>
        private BindingList<PatentesMarcasFranquias> _listaGrid;
        /// <summary>
        /// Taken from the MDI parent. It supplies the type and version codes used to look up
        /// literals, and the ProtocoloEntrega value used to lock fields.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Domain options loaded once by ConfigurarComboBox. They are the combo's items and also
        /// the lookup table for TraduzirDescricaoDominio and SelecionarItemCombo. If loading fails
        /// the field stays null.
        /// </summary>
        private List<DetalheDominio> _dominios;

        #endregion

        #region Construtores da Classe

        /// <summary>
        /// Only builds the designer controls. Everything that needs MdiParent or the manager waits
        /// for the Load handler.
        /// </summary>
        public FormularioAtivosIntangiveis()
        {
            InitializeComponent();
        }

        #endregion

        #region Métodos Privados
        /// <summary>
        /// Configura as propriedades do DataGridView
        /// </summary>
        private void ConfigurarGrid()
        {
            // The keys name grid columns and follow the entity's property names. Here the id, type
            // code, sequence number and territory columns are hidden.
            var visibilidadeColunasGrid = new Dictionary<string, Boolean>
                                               {
                                                   {"CodigoTipo", false},
                                                   {"Id", false},
                                                   {"NumeroSequencialDocumento", false},
                                                   {"TerritorioAfetado", false}
                                               };
            gridViewCustomizado1.AjustarVisibilidadeColunas(visibilidadeColunasGrid);

            // Headers are copied from the label texts, so this must run after DefinirNomeControles
            // has replaced the designer placeholders. It also needs the data source already bound,
            // which is why Load calls it last.
            var cabecalhoColunasGrid = new Dictionary<string, string>
                                            {
                                                {"DescricaoTipo", lblTipoPatentesMarcasFranquias.Text},
                                                {"Ativo", lblDescricaoAtivo.Text},
                                                {"Duracao", lblDuracao.Text},
                                                {"EventosPodemCausarPerdas", lblDescricaoEvento.Text},
                                                {"ConsequenciasPerdas", lblDescricaoConsequencias.Text}
                                            };
            gridViewCustomizado1.NomearColunas(cabecalhoColunasGrid);
        }

        private void AtualizarDataSourceGrid()
        {
            // Rebinding replaces the grid's list, so callers that need a particular row selected
            // afterwards must reselect it, as SalvarItem does with the manager's index.
            _listaGrid = new BindingList<PatentesMarcasFranquias>(TraduzirListar());
            gridViewCustomizado1.DataGridDataSource = _listaGrid;
        }

        private BindingList<PatentesMarcasFranquias> TraduzirListar()
        {
            // Wraps the manager's list and fills DescricaoTipo only where it is empty, by looking
            // up CodigoTipo in _dominios. For example, CodigoTipo 2 gets the DescricaoOpcaoDominio
            // of the entry whose CodigoOpcao is 2. A code with no match leaves the description
            // empty.
            var lstCB = new BindingList<PatentesMarcasFranquias>(Listar());
            foreach (var CB in lstCB)
            {
                if (string.IsNullOrEmpty(CB.DescricaoTipo))
                {
                    CB.DescricaoTipo = TraduzirDescricaoDominio(CB.CodigoTipo);
                }
            }
            return lstCB;
        }
        /// <summary>
        /// Cria uma referencia para o documento selecionado pelo usuario atraves da TreeView fornecida pela Mdi e hospeda a referencia na variavel _documento
        /// </summary>
        private void CriarDocumento()
        {
            _documento = new Documento();
            // The form has to be an MDI child of FormularioMdi. If MdiParent is null, reading
            // DocumentoSelecionado throws.
            _documento = ((FormularioMdi) MdiParent).DocumentoSelecionado;
        }

        /// <summary>
        /// Define o nome dos controles
        /// </summary>
        private void DefinirNomeControles()
        {
            var gerenciadorGQC = new GrupoQuadroCampoGerenciador();
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = null;
            var codigoTipoDocumento = 0;
            var numeroVersaoLiteral = 0;
            var numeroVersaoGrupoQuadroCampo = 0;
            codigoTipoDocumento = _documento.CodigoTipoDocumento;
            numeroVersaoLiteral = _documento.VersaoLiteral.NumeroVersaoLiteral;
            numeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
            // Loads the literal resources for this document type and its two version numbers. The
            // lookups below depend on them.
            ListarResources(codigoTipoDocumento,  numeroVersaoLiteral, numeroVersaoGrupoQuadroCampo);
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Each tag combines the document type, the tree view's group and frame order codes,
            // and the control's designer Tag ("1" to "6"). Text gets the short literal and the
            // tooltip gets the full one. A control without a Tag would fail on ToString.
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblTipoPatentesMarcasFranquias.Tag.ToString()));
            lblTipoPatentesMarcasFranquias.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblTipoPatentesMarcasFranquias,
                tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDescricaoAtivo.Tag.ToString()));
            lblDescricaoAtivo.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoAtivo,
                tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDuracao.Tag.ToString()));
            lblDuracao.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDuracao,
                tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDescricaoEvento.Tag.ToString()));
            lblDescricaoEvento.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoEvento,
                tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);
            tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                lblDescricaoConsequencias.Tag.ToString()));
            lblDescricaoConsequencias.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
            ControleToolTip.SetToolTip(lblDescricaoConsequencias,
                tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);	
             tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // The button also uses its Tag ("6"), so its designer text "SALVAR" is replaced as
            // well.
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(codigoTipoDocumento.ToString(),
                FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(),
                bttSalvar.Tag.ToString()));
            bttSalvar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;		
             ControleToolTip.SetToolTip(bttSalvar,
                tituloGrupoQuadroCampo.TituloLiteral.DescricaoCompletaLiteral);		
        	        }

        /// <summary>
        /// Carrega a combo com os itens do dominio de código da descrição do texto
        /// </summary>
        private void ConfigurarComboBox()
        {
            try
            {
                // The combo items are DetalheDominio objects; DisplayMember and ValueMember name
                // properties of that type. An empty domain list makes _dominios[0] throw. Any
                // failure here is caught, and its message is translated as a literal key and shown
                // on the combo.
                _dominios = _gerenciador.ListarCodigoTipoAtivosIntangiveisDominio();
                cmbTipoAtivos.Items.AddRange(_dominios.ToArray());
                cmbTipoAtivos.DisplayMember = "DescricaoOpcaoDominio";
                cmbTipoAtivos.ValueMember = "CodigoOpcao";
                SelecionarItemCombo(cmbTipoAtivos, _dominios[0].Dominio.CodigoOpcao);
            }
            catch (Exception excecao)
            {
                ProvedorErro.SetError(cmbTipoAtivos,
                                      LiteralTraduzida(excecao.Message).DescricaoLiteral);
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// The order matters. The document must exist before the manager is built. Both loading
        /// flags are set before anything is filled, so events raised while filling can be told
        /// apart. The combo is filled before the grid because TraduzirListar needs _dominios.
        /// Labels come before ConfigurarGrid because the headers copy them. Last, fields are locked
        /// according to the document's ProtocoloEntrega.
        /// </summary>
        private void FormularioAtivosIntangiveis_Load(object sender, EventArgs e)
        {
            CriarDocumento();
            _gerenciador =
                new AtivosIntangiveisGerenciador(_documento);

            gridViewCustomizado1.EstaCarregando = true;
            _gerenciador.CarregamentoInicial = true;
            ConfigurarComboBox();
            DefinirNomeControles();
            AtualizarDataSourceGrid();
            ConfigurarGrid();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);

        }

        /// <summary>
        /// Clears both loading flags and selects a row so the fields show a record. The save button
        /// starts disabled until SalvarItem or ExcluirItem enables it.
        /// </summary>
        private void FormularioAtivosIntangiveis_Shown(object sender, EventArgs e)
        {
            _gerenciador.CarregamentoInicial = false;
            SelecionarItemGrid();
            gridViewCustomizado1.EstaCarregando = false;
            bttSalvar.Enabled = false;
        }

        /// <summary>
        /// Both this handler and Validated copy the combo's current code into the manager.
        /// </summary>
        private void cmbTipoAtivosIntangiveis_SelectedIndexChanged(object sender, EventArgs e)
        {
           ValidarAtribuirCodigo();
        }

        private void cmbTipoAtivosIntangiveis_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirCodigo();
        }

        private void cmbTipoAtivosIntangiveis_Leave(object sender, EventArgs e)
        {}

        /// <summary>
        /// Each text field copies its value on KeyUp, Leave and Validated, so the manager receives
        /// every keystroke as well as the final value.
        /// </summary>
        private void txtDescricaoAtivo_Leave(object sender, EventArgs e)
        {
            ValidarAtribuirAtivo();
        }

        private void txtDescricaoAtivo_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirAtivo();
        }

        private void txtDuracao_Leave(object sender, EventArgs e)
        {
            ValidarAtribuirDuracao();
        }

        private void txtDuracao_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirDuracao();
        }

        private void txtDescricaoEvento_Leave(object sender, EventArgs e)
        {
            ValidarAtribuirEventosPodemCausarPerdas();
        }

        private void txtDescricaoEvento_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirEventosPodemCausarPerdas();
        }

        private void txtDescricaoConsequencias_Leave(object sender, EventArgs e)
        {
            ValidarAtribuirConsequenciasPerdas();
        }

        private void txtDescricaoConsequencias_Validated(object sender, EventArgs e)
        {
            ValidarAtribuirConsequenciasPerdas();
        }

        private void txtDescricaoAtivo_KeyUp(object sender, EventArgs e)
        {
            ValidarAtribuirAtivo();
        }

        private void txtDuracao_KeyUp(object sender, EventArgs e)
        {
            ValidarAtribuirDuracao();
        }

        private void txtDescricaoEvento_KeyUp(object sender, KeyEventArgs e)
        {
            ValidarAtribuirEventosPodemCausarPerdas();
        }

        private void txtDescricaoConsequencias_KeyUp(object sender, KeyEventArgs e)
        {
            ValidarAtribuirConsequenciasPerdas();
        }

        private void gridViewCustomizado1_BotaoExcluirClick(object sender, EventArgs e)
        {
            ExcluirItem();
        }

        private void gridViewCustomizado1_BotaoIncluirClick(object sender, EventArgs e)
        {
            IncluirItem();
        }

        private void gridViewCustomizado1_BotaoSalvarClick(object sender, EventArgs e)
        {
            SalvarItem();
        }

        private void bttSalvar_Click(object sender, EventArgs e)
        {
            SalvarComMensagem();
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Stores the code, then a description looked up from the combo's current selection rather
        /// than from codigoTipo. Every caller in this form passes the selected code, so the two
        /// agree.
        /// </summary>
        public void AtribuirTipo(int codigoTipo)
        {
            _gerenciador.AtribuirCodigoTipo(codigoTipo);
            var descricaoTipo = RetornarDescricaoDominioSelecionado();
            _gerenciador.AtribuirDescricaoTipo(descricaoTipo);
        }

        /// <summary>
        /// These setters and getters only forward to the manager. Exceptions the manager throws
        /// reach the ValidarAtribuir methods, which show them on the matching control.
        /// </summary>
        public void AtribuirAtivo(string ativo)
        {
            _gerenciador.AtribuirAtivo(ativo);
        }

        public void AtribuirConsequenciasPerdas(string consequenciasPerdas)
        {
            _gerenciador.AtribuirConsequenciasPerdas(consequenciasPerdas);
        }

        public void AtribuirEventosPodemCausarPerdas(string eventosPodemCausarPerdas)
        {
            _gerenciador.AtribuirEventosPodemCausarPerdas(eventosPodemCausarPerdas);
        }

        public void AtribuirDuracao(string duracao)
        {
            _gerenciador.AtribuirDuracao(duracao);
        }

        public Int32 RetornarCodigoTipo()
        {
            return _gerenciador.RetornarCodigoTipo();
        }

        public String RetornarAtivo()
        {
            return _gerenciador.RetornarAtivo();
        }

        public String RetornarConsequenciasPerdas()
        {
            return _gerenciador.RetornarConsequenciasPerdas();
        }

        public String RetornarEventosPodemCausarPerdas()
        {
            return _gerenciador.RetornarEventosPodemCausarPerdas();
        }

        public String RetornarDuracao()
        {
            return _gerenciador.RetornarDuracao();
        }

        /// <summary>
        /// Retorna descrição do dominio a partir do codigo fornecido
        /// </summary>
        /// <param name="codigoDominio">código a ser convertido</param>
        /// <returns>string da descrição do dominio</returns>
        private String TraduzirDescricaoDominio(int codigoDominio)
        {
            // Walks _dominios from the start until the description is no longer empty; contador
            // advances only on a mismatch. With codes 1, 2, 3 and codigoDominio 2, index 0 misses,
            // index 1 matches and sets the description, and the loop ends. When nothing matches,
            // string.Empty is returned.
            var contador = 0;
            var descricaoDominio = string.Empty;
            while (contador < _dominios.Count && string.Equals(string.Empty,descricaoDominio))
            {
                if (Equals(codigoDominio, _dominios[contador].Dominio.CodigoOpcao))
                {
                    descricaoDominio = _dominios[contador].DescricaoOpcaoDominio;
                }
                else
                {
                    contador++;
                }
            }
            return descricaoDominio;
        }

        /// <summary>
        /// Retorna o codigo do dominio selecionado no combo.
        /// </summary>
        /// <returns></returns>
        private int RetornaCodigoDominioSelecionado()
        {
            // Throws when nothing is selected. ValidarAtribuirCodigo catches this and shows it as
            // a combo error.
            var codigoOpcaoDominio = ((DetalheDominio)cmbTipoAtivos.SelectedItem).Dominio.CodigoOpcao;
            return codigoOpcaoDominio;
        }

        /// <summary>
        /// Retorna descrição do dominio selecionado no combo
        /// </summary>
        /// <returns>string da descrição escolhida</returns>
        private String RetornarDescricaoDominioSelecionado()
        {
            var codigoOpcaoDominio = RetornaCodigoDominioSelecionado();
            var descricaoDominio = TraduzirDescricaoDominio(codigoOpcaoDominio);
            return descricaoDominio;
        }

         /// <summary>
        /// Seleciona o item na combo pelo código da opção
        /// </summary>
        /// <param name="codigoOpcao">codigo da descrição da opção a ser selecionada</param>
        private void SelecionarItemCombo(Int32 codigoOpcao)
        {
            // Codes below 1, codes not found in _dominios, and any exception all select the first
            // item. For example, code 0 gives index 0, an absent code 5 gives index 0, and code 2
            // selects the DetalheDominio instance from _dominios, the same object that was added
            // to Items.
            var comboBox = cmbTipoAtivos;
            try
            {
                if (codigoOpcao < 1)
                    comboBox.SelectedIndex = 0;
                else
                {
                    var opcao = _dominios.Find(d => d.Dominio.CodigoOpcao == codigoOpcao);
                    if (opcao == null)
                    {
                        comboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox.SelectedItem = opcao;
                    }
                }
            }
            catch (Exception)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        private void ApresentarEntidadeSelecionada()
        {
            // Reads the manager's selected entity, then clears the text boxes and error marks
            // before filling them again. When the entity has no type (code 0 or less), the combo's
            // current code is given to it through AtribuirTipo. The combo is then set from the
            // entity's own code, so a code of 0 or less selects the first item.
            var entidadeSelecionanda = RetornarEntidadeSelecionada();
            Limpar();
            LimparErros();

            var codigoTipo = entidadeSelecionanda.CodigoTipo;
            if (0 >= codigoTipo)
            {
                codigoTipo = RetornaCodigoDominioSelecionado();
                AtribuirTipo(codigoTipo);
            }
            SelecionarItemCombo(entidadeSelecionanda.CodigoTipo);
            txtDescricaoAtivo.Text = entidadeSelecionanda.Ativo;
            txtDescricaoConsequencias.Text = entidadeSelecionanda.ConsequenciasPerdas;
            txtDescricaoEvento.Text = entidadeSelecionanda.EventosPodemCausarPerdas;
            txtDuracao.Text = entidadeSelecionanda.Duracao;
        }

        /// <summary>
        /// Seleciona o item da tela, seleciona o indice do grid e apresenta o registro
        /// </summary>
        private void ApresentarItemSelecionadoGrid()
        {
            // The manager's selection has to be set first, because ApresentarEntidadeSelecionada
            // reads the entity from it.
            SelecionarItemGrid();
            ApresentarEntidadeSelecionada();
        }

        /// <summary>
        /// Does nothing when there are no changes. The manager validates before saving, and any
        /// failure appears as a translated error message and turns the status strip off. On success
        /// it only disables the button and does not rebind the grid. The grid gets focus in every
        /// case.
        /// </summary>
        public void Salvar()
        {
            if (!HouveAlteracao)
                return;
            try
            {
                ValidarAcaoSalvar();
                _gerenciador.Salvar();
                bttSalvar.Enabled = false;
            }
            catch (Exception erro)
            {
                ExibirMensagens.Erro(MdiParent,
                                     LiteralTraduzida("ERRO").DescricaoLiteral,
                                     LiteralTraduzida(erro.Message).DescricaoLiteral, erro);
                ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                gridViewCustomizado1.Focus();
            }
        }

        /// <summary>
        /// Unlike Salvar, this does not call ValidarAcaoSalvar before the manager's Salvar. The
        /// progress bar is advanced three times: before the save, after it, and after the success
        /// message.
        /// </summary>
        public void SalvarComMensagem()
        {
            if (!HouveAlteracao)
                return;
            try
            {
                var formularioMdi = (FormularioMdi) MdiParent;
                // The bar is reset and the status strip enabled before the first step. The strip
                // is turned off again on both success and error.
                formularioMdi.toolStripProgressBar.Value = 0;
                formularioMdi.HabilitarDesabilitarControlesStatusStrip(true);
                formularioMdi.toolStripProgressBar.PerformStep();

                _gerenciador.Salvar();

                formularioMdi.toolStripProgressBar.PerformStep();

                ExibirMensagens.Informacao(MdiParent, 
                                           LiteralTraduzida("SUCESSO").DescricaoLiteral,
                                           Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);

                formularioMdi.toolStripProgressBar.PerformStep();

                formularioMdi.HabilitarDesabilitarControlesStatusStrip(false);
                bttSalvar.Enabled = false;
                // Rebinds after the save so the grid reflects the manager's list as it now stands.
                AtualizarDataSourceGrid();
            }
            catch (Exception erro)
            {
                ExibirMensagens.Erro(MdiParent, 
                                     LiteralTraduzida("ERRO").DescricaoLiteral,
                                     LiteralTraduzida(erro.Message).DescricaoLiteral, erro);
                ((FormularioMdi) MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                gridViewCustomizado1.Focus();
            }
        }

        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Clears only the four text boxes; the combo keeps its selection.
        /// </summary>
        public void Limpar()
        {
            txtDescricaoAtivo.Text = string.Empty;
            txtDescricaoConsequencias.Text = string.Empty;
            txtDescricaoEvento.Text = string.Empty;
            txtDuracao.Text = string.Empty;
        }

        /// <summary>
        /// The combo's error mark is not cleared here; ValidarAtribuirCodigo clears it when it
        /// succeeds.
        /// </summary>
        private void LimparErros()
        {
            ProvedorErro.SetError(bttSalvar, string.Empty);
            ProvedorErro.SetError(gridViewCustomizado1, string.Empty);
            ProvedorErro.SetError(txtDescricaoAtivo, string.Empty);
            ProvedorErro.SetError(txtDescricaoConsequencias, string.Empty);
            ProvedorErro.SetError(txtDescricaoEvento, string.Empty);
            ProvedorErro.SetError(txtDuracao, string.Empty);
        }

        public void Validar()
        {
            // Runs WinForms validation on the focused control, whose Validated handler copies its
            // value into the manager.
            Validate();
        }

        /// <summary>
        /// Both save methods return immediately when this is false.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return _gerenciador.HouveAlteracao; }
        }

        /// <summary>
        /// Shared pattern: when the manager rejects a value it throws with a literal key as the
        /// message. The key is translated and shown on the control; success clears the mark.
        /// </summary>
        private void ValidarAtribuirCodigo()
        {
            try
            {
                AtribuirTipo(RetornaCodigoDominioSelecionado());
                ProvedorErro.SetError(cmbTipoAtivos, string.Empty);
            }
            catch (Exception erro)
            {
                ProvedorErro.SetError(cmbTipoAtivos, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
        }

        /// <summary>
        /// Also runs on every KeyUp, so the error mark follows the text as it is typed.
        /// </summary>
        private void ValidarAtribuirAtivo()
        {
            try
            {
                AtribuirAtivo(txtDescricaoAtivo.Text);
                ProvedorErro.SetError(txtDescricaoAtivo, string.Empty);
            }
            catch (Exception erro)
            {
                ProvedorErro.SetError(txtDescricaoAtivo, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
        }

        private void ValidarAtribuirDuracao()
        {
            try
            {
                AtribuirDuracao(txtDuracao.Text);
                ProvedorErro.SetError(txtDuracao, string.Empty);
            }
            catch (Exception erro)
            {
                ProvedorErro.SetError(txtDuracao, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
        }

        private void ValidarAtribuirEventosPodemCausarPerdas()
        {
            try
            {
                AtribuirEventosPodemCausarPerdas(txtDescricaoEvento.Text);
                ProvedorErro.SetError(txtDescricaoEvento, string.Empty);
            }
            catch (Exception erro)
            {
                ProvedorErro.SetError(txtDescricaoEvento, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
        }

        private void ValidarAtribuirConsequenciasPerdas()
        {
            try
            {
                AtribuirConsequenciasPerdas(txtDescricaoConsequencias.Text);
                ProvedorErro.SetError(txtDescricaoConsequencias, string.Empty);
            }
            catch (Exception erro)
            {
                ProvedorErro.SetError(txtDescricaoConsequencias, LiteralTraduzida(erro.Message).DescricaoLiteral);
            }
        }

        private void ValidarAcaoSalvar()
        {
            _gerenciador.ValidarAcaoSalvar();
        }

        /// <summary>
        /// The manager adds the new item. Only the text boxes are cleared, so the next SalvarItem
        /// takes the new item's type from whatever the combo is showing.
        /// </summary>
        public void IncluirItem()
        {
            _gerenciador.IncluirItem();
            Limpar();
        }

        public void SalvarItem()
        {
            // All five fields are copied first. A rejected value only marks its control and does
            // not stop the save.
            ValidarAtribuirAtivo();
            ValidarAtribuirCodigo();
            ValidarAtribuirConsequenciasPerdas();
            ValidarAtribuirDuracao();
            ValidarAtribuirEventosPodemCausarPerdas();
            try
            {
                //Tem a excessão para caso tenha um registro novo não selecionado na grid.
                try
                {
                    //Para caso tenha selecinado um registro e alterado este registro.
                    _gerenciador.ValidarEntidadeSelecionada();
                }
                catch { }
                // Rebinding replaces the grid's list, so the manager's selected index is selected
                // again afterwards. Saving enables bttSalvar so the list can then be saved as a
                // whole.
                _gerenciador.SalvarItem();
                AtualizarDataSourceGrid();
                int indice = _gerenciador.RetornarIndiceEntidadeSelecionada();
                gridViewCustomizado1.SelecionarItem(indice);
                bttSalvar.Enabled = true;
            }
            catch (Exception erro)
            {
                ExibirMensagens.Erro(MdiParent,
                                     LiteralTraduzida("ERRO").DescricaoLiteral,
                                     LiteralTraduzida(erro.Message).DescricaoLiteral, erro);
            }
        }

        public void ExcluirItem()
        {
            // Only the manager's data changes here; the grid is not rebound. The selection is then
            // reapplied, which refills the fields.
            _gerenciador.ExcluirItem();
            bttSalvar.Enabled = true;
            SelecionarItemGrid();
        }

        public void SelecionarItemGrid()
        {
            // When no row is selected (a negative index), the row being changed is used instead.
            // For example, LinhaSelecionada -1 with LinhaAlteracao 3 selects item 3.
            var indice = gridViewCustomizado1.LinhaSelecionada;
            if (0 > gridViewCustomizado1.LinhaSelecionada)
            {
                indice = gridViewCustomizado1.LinhaAlteracao;
            }
            SelecionarItem(indice);
        }

        public void SelecionarItem(int indice)
        {
            // Updates the manager's selection, refills the fields from it, and returns focus to
            // the grid.
            _gerenciador.SelecionarItem(indice);
            ApresentarEntidadeSelecionada();
            gridViewCustomizado1.Focus();
        }

        private PatentesMarcasFranquias RetornarEntidadeSelecionada()
        {
            return _gerenciador.RetornarEntidadeSelecionada();
        }

        public IList<PatentesMarcasFranquias> Listar()
        {
            return _gerenciador.Listar();
        }
        #endregion

        private void FormularioAtivosIntangiveis_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void gridViewCustomizado1_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
             // The fields are refilled first, and then the delivered-document restriction is
             // applied to them again.
             ApresentarItemSelecionadoGrid();
             DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }


    }
}
