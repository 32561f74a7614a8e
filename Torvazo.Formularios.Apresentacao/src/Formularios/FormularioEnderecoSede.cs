/*
 * Edits the head-office addresses of the document selected in the MDI parent. It does this by
 * embedding the shared FormularioEndereco control and bridging it to an EnderecoSedeGerenciador.
 * On Load, PopularObjetos builds _documento and the gerenciador, CarregarInformacoesEndereco fills
 * and configures the control, and ConfigurarApresentacao translates the save button. The control
 * reports edits through its RecuperarEnderecos event, which rebuilds _listEnderecosSede and hands
 * it to the gerenciador. Salvar and btnExcluir_Click then persist through the control and the
 * gerenciador in that order. A document that has a delivery protocol gets its controls disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioEnderecoSede : FormularioBase, IFormulario
    {        
        /// <summary>
        /// Only stored and returned by the TabControl and TabPage properties; nothing in this class
        /// reads either field.
        /// </summary>
        private TabControl _tabControl;        
        
        private TabPage _tabPage;

        /// <summary>
        /// Holds the last value sent by the control's HouveAlteracao event and backs the
        /// HouveAlteracao property; btnSalvar_Click checks the control's own isHouveAlteracao flag
        /// instead.
        /// </summary>
        private bool _houveAlteracao = false;

        /// <summary>
        /// Loaded from the gerenciador at startup, then replaced with a new list on every
        /// RecuperarEnderecos event.
        /// </summary>
        private IList<EnderecoSede> _listEnderecosSede;

        private EnderecoSedeGerenciador _enderecoSedeGerenciador; 

        /// <summary>
        /// Passed to the control as TipoEndereco; the constant converts implicitly to short at that
        /// assignment.
        /// </summary>
        private const int _codigoTipoEndereco = 1;

        /// <summary>
        /// Built in PopularObjetos during Load and read by every later step, so none of them can
        /// run before Load.
        /// </summary>
        private Documento _documento;

        public TabControl TabControl
        {
            get
            {
                return _tabControl;
            }
            set
            {
                _tabControl = value;
            }
        }

        public TabPage TabPage
        {
            get
            {
                return _tabPage;
            }
            set
            {
                _tabPage = value;
            }
        }

        public FormularioEnderecoSede()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the document and company sequence numbers from the MDI parent's
        /// DocumentoSelecionado, which requires MdiParent to be a FormularioMdi. It then asks a
        /// DocumentoGerenciador for the type, literal version, group version and delivery protocol
        /// of that document.
        /// </summary>
        private void PopularObjetos(){
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = ((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento;
            _documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio = ((FormularioMdi)MdiParent).DocumentoSelecionado.CompanhiaAberta.NumeroSequencialRegistroNorrovio;            
            DocumentoGerenciador documentoGerenciador = new DocumentoGerenciador(_documento.NumeroSequencialDocumento, this);
            _documento.CodigoTipoDocumento = documentoGerenciador.RetornarTipoDocumento();
            _documento.VersaoLiteral.NumeroVersaoLiteral = documentoGerenciador.RetornarNumeroVersaoLiteral();
            _documento.NumeroVersaoGrupoQuadroCampo = documentoGerenciador.RetornarNumeroVersaoGrupoQuadroCampo();
            _documento.ProtocoloEntrega = documentoGerenciador.RetornarNumeroProtocoloEntrega();
            _enderecoSedeGerenciador = new EnderecoSedeGerenciador();
        }

        /// <summary>
        /// The control passes its current address list as sender, not as event data. Any failure,
        /// including a bad cast, is shown as an error message rather than thrown.
        /// </summary>
        private void _formularioEnderecos_RecuperarEnderecos(object sender, EventArgs e)
        {
            try
            {
                IList<Endereco> enderecos = (IList<Endereco>) sender;
                _listEnderecosSede = new System.Collections.Generic.List<EnderecoSede>();
                foreach (Endereco endereco in enderecos)
                {
                    // Each item must really be an EnderecoSede; otherwise the cast throws and the
                    // whole rebuild is abandoned before the gerenciador receives a list.
                    EnderecoSede enderecoSede = (EnderecoSede) endereco;

                    enderecoSede.NomeContatoSede = endereco.Contato;
                    // Ties every address to the same _documento instance so the gerenciador saves
                    // them under the selected document.
                    enderecoSede.FormularioCadastral.Documento = _documento;
                    _listEnderecosSede.Add(enderecoSede);
                }
                _enderecoSedeGerenciador.AtribuirListaEnderecos(_listEnderecosSede);
            }
            catch (Exception erro)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", erro.Message, erro);
            }
            
        }

        /// <summary>
        /// Subscribes to the control's events, loads the stored addresses and pushes document
        /// versions and type into the control. CarregarInformacoes is called last, after every
        /// property has been set.
        /// </summary>
        private void CarregarInformacoesEndereco()
        {
            IList<Endereco> enderecos = new System.Collections.Generic.List<Endereco>();

            formularioEndereco.RecuperarEnderecos += new EventHandler(_formularioEnderecos_RecuperarEnderecos);
            formularioEndereco.HouveAlteracao += new EventHandler(formularioEndereco_HouveAlteracao);
            try
            {
                // The gerenciador returns EnderecoSede items; they are copied into a
                // List<Endereco> because the control's ListaEnderecos takes the base type.
                _listEnderecosSede = _enderecoSedeGerenciador.ListaEnderecos(_documento.NumeroSequencialDocumento);
                foreach (EnderecoSede endereco in _listEnderecosSede)
                {
                    enderecos.Add(endereco);
                }
                formularioEndereco.ListaEnderecos = enderecos;
                formularioEndereco.ObjetoRetorno = new EnderecoSede();
                formularioEndereco.Idioma = Idioma.IdiomaConfigurado;
                formularioEndereco.ExibeCampoContato = true;
                formularioEndereco.VersaoDominio = _documento.VersaoLiteral.NumeroVersaoLiteral;
                formularioEndereco.VersaoDominioRecursivo = _documento.VersaoLiteral.NumeroVersaoLiteral;
                formularioEndereco.TipoEndereco = _codigoTipoEndereco;
                formularioEndereco.Documento = _documento.NumeroSequencialDocumento;
                formularioEndereco.TipoDocumento = _documento.CodigoTipoDocumento;
                // The control's VersaoLiteral is an int while VersaoDominio takes the same value
                // unconverted.
                formularioEndereco.VersaoLiteral = Convert.ToInt32(_documento.VersaoLiteral.NumeroVersaoLiteral);
                formularioEndereco.VersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;
                formularioEndereco.CarregarInformacoes();

            }
            catch (Exception erro)
            {
                ExibirMensagens.Erro(MdiParent, "Erro", erro.Message, erro);
            }
        }

        private void formularioEndereco_HouveAlteracao(object sender, EventArgs e)
        {
            // The control sends the changed flag as a boxed bool in sender.
            _houveAlteracao = (bool)sender;
        }

        /// <summary>
        /// Order matters: PopularObjetos must run first because every following call reads
        /// _documento or _enderecoSedeGerenciador.
        /// </summary>
        private void FormularioEnderecoSede_Load(object sender, EventArgs e)
        {
            PopularObjetos();
            CarregarInformacoesEndereco();
            ConfigurarApresentacao();
            DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
        }

        /// <summary>
        /// Runs only when the document has a non-empty delivery protocol. It disables every
        /// top-level control except the embedded address control, and inside that control disables
        /// every child except the one named tabSubTipoEndereco.
        /// </summary>
        private void DesabilitarCamposDocumentoEntregue() {
            if (!String.IsNullOrEmpty(_documento.ProtocoloEntrega)) {
                foreach (Control ctrl in this.Controls) {
                    // faz com esse if para funcionar o tabcontrol que esta no formulario_endereco
                    if (ctrl != (Control)formularioEndereco) {
                        ctrl.Enabled = false;
                    }
                    else {
                        foreach (Control ctrlain in ctrl.Controls) {
                            if(ctrlain.Name != "tabSubTipoEndereco") ctrlain.Enabled = false;
                        }
                    }
                }
            }
        }

        private void ConfigurarApresentacao()
        {            
            ListarResources(_documento.CodigoTipoDocumento, _documento.VersaoLiteral.NumeroVersaoLiteral, _documento.NumeroVersaoGrupoQuadroCampo);
            TituloGrupoQuadroCampo tituloGrupoQuadroCampo = new TituloGrupoQuadroCampo();
            // Builds a lookup tag from the document type, the MDI parent's current group and
            // quadro order, and btnSalvar.Tag ("21" in the designer). It then reads that entry
            // from the resources loaded just above.
            tituloGrupoQuadroCampo = RetornarResource(Funcoes.RetornarTagCampo(_documento.CodigoTipoDocumento.ToString(), FormularioMdi.CodigoOrdemGrupoTreeView.ToString(), FormularioMdi.CodigoOrdemQuadroTreeView.ToString(), btnSalvar.Tag.ToString()));
            btnSalvar.Text = tituloGrupoQuadroCampo.TituloLiteral.DescricaoLiteral;
        }

        /// <summary>
        /// Exits with an information message when the control reports no changes. Otherwise it
        /// validates, steps the MDI progress bar three times around the save and the success
        /// message, and finally hides the status-strip controls again.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.formularioEndereco.isHouveAlteracao)
                {
                    ExibirMensagens.Informacao(MdiParent, "", LiteralTraduzida("NAO_EXISTEM_DADOS_A_SEREM_SALVOS").DescricaoCompletaLiteral);
                    return;
                }

                // Validar runs here and again inside Salvar; a validation failure throws before
                // the progress bar is touched.
                Validar();
          
                ((FormularioMdi)MdiParent).toolStripProgressBar.Value = 0;
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(true);

                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                Salvar();
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
                ((FormularioMdi)MdiParent).toolStripProgressBar.PerformStep();

                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            catch
            {
                ((FormularioMdi)MdiParent).HabilitarDesabilitarControlesStatusStrip(false);
            }
            finally
            {
                
            }

        }
        /// <summary>
        /// Deletes only after a Yes answer. It then re-reads the control's list through the same
        /// handler used by RecuperarEnderecos, so the gerenciador receives the list without the
        /// deleted address before it saves.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            DialogResult resultado = ExibirMensagens.PerguntaSimNao(this, LiteralTraduzida("SUCESSO").DescricaoLiteral, LiteralTraduzida("EXCLUIR_ENDERECO").DescricaoLiteral, false);
            if (resultado == DialogResult.Yes)
            {
                formularioEndereco.Excluir();
                _formularioEnderecos_RecuperarEnderecos(formularioEndereco.RetornarListaEnderecos(), EventArgs.Empty);
                _enderecoSedeGerenciador.Salvar();
            }            
        }

        #region IFormulario Members
        /// <summary>
        /// Validates, lets the control save, then has the gerenciador persist the list last
        /// assigned through AtribuirListaEnderecos. On any exception, FormularioMdi._exibirMensagem
        /// is cleared and the exception is rethrown to the caller.
        /// </summary>
        public void Salvar()
        {
            try
            {
                Validar();
                formularioEndereco.Salvar();
                _enderecoSedeGerenciador.Salvar();
            }
            catch (Exception)
            {
                FormularioMdi._exibirMensagem = false;
                throw;
            }
        }

        public void Limpar()
        {
            formularioEndereco.LimparCampos();
        }

        public void Excluir()
        {
        }

        /// <summary>
        /// Validate makes the form run validation on its last focused control before the address
        /// control checks its own fields.
        /// </summary>
        public void Validar()
        {            
            this.Validate();
            formularioEndereco.Validar();
        }

        /// <summary>
        /// Reflects only what the control last reported through HouveAlteracao; it stays false
        /// until that event fires.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
        }
        #endregion
    }
}
