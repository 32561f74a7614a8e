/*
 * Hosts an address-editing control and exposes it as a standalone form with Save and Delete
 * buttons. Each public property reads and writes the embedded control directly, so the form keeps
 * no state of its own. The load handler asks the control to load its information, then subscribes
 * to its close and change notifications. It raises them again as this form's own events so callers
 * can listen to the form instead of the control.
 */
using System;
using System.Windows.Forms;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioUnicoEndereco : FormularioBase
    {
        /// <summary>
        /// The designer gives the control zeroed numeric settings, a null Idioma and an Endereco
        /// read from the form's resources; callers replace these through the properties below.
        /// </summary>
        public FormularioUnicoEndereco()
        {
            InitializeComponent();
        }


        #region Propriedade

        /// <summary>
        /// Get and set go straight to the embedded control, so a value set here is what the control
        /// holds until it changes it.
        /// </summary>
        public Torvazo.Formularios.Entidades.Endereco EnderecoSelecionado
        {
            get { return formularioEndereco.Endereco; }
            set { formularioEndereco.Endereco = value; }
        }

        public string Idioma
        {
            get { return formularioEndereco.Idioma; }
            set { formularioEndereco.Idioma = value; }
        }

        public Int16 VersaoDominio
        {
            get { return formularioEndereco.VersaoDominio; }
            set { formularioEndereco.VersaoDominio = value; }
        }

        public Int16  VersaoDominioRecursivo
        {
            get { return formularioEndereco.VersaoDominioRecursivo; }
            set { formularioEndereco.VersaoDominioRecursivo = value; }
        }

        public Int16 TipoEndereco
        {
            get { return formularioEndereco.TipoEndereco; }
            set { formularioEndereco.TipoEndereco = value; }
        }

        public Int64 Documento
        {
            get { return formularioEndereco.Documento; }
            set { formularioEndereco.Documento = value; }
        }


        public object ObjetoRetorno
        {
            get { return formularioEndereco.ObjetoRetorno; }
            set { formularioEndereco.ObjetoRetorno = value; }
        }

        public Boolean ExibeCampoContato
        {
            get { return formularioEndereco.ExibeCampoContato; }
            set { formularioEndereco.ExibeCampoContato = value; }
        }

        public int TipoDocumento
        {
            get { return formularioEndereco.TipoDocumento; }
            set { formularioEndereco.TipoDocumento = value; }
        }

        public int VersaoLiteral
        {
            get { return formularioEndereco.VersaoLiteral; }
            set { formularioEndereco.VersaoLiteral = value; }
        }

        public int VersaoGrupoQuadroCampo
        {
            get { return formularioEndereco.VersaoGrupoQuadroCampo; }
            set { formularioEndereco.VersaoGrupoQuadroCampo = value; }
        }

        #endregion 


        #region Metodos

        /// <summary>
        /// Clears the address fields in the embedded control.
        /// </summary>
        public void Limpar()
        {
            this.formularioEndereco.LimparCampos();
        }


        #endregion


        #region Eventos

        public event EventHandler RecuperarEnderecos;

        public event EventHandler FecharFormulario;

        public event EventHandler HouveAlteracao;

        #endregion






        #region Disparadores e Manipuladores de Eventos


        /// <summary>
        /// The control's events are subscribed only after CarregarInformacoes returns, so this form
        /// does not forward any close or change raised while loading.
        /// </summary>
        private void FormularioUnicoEndereco_Load(object sender, EventArgs e)
        {
            this.formularioEndereco.CarregarInformacoes();
            this.formularioEndereco.FecharFormulario += new EventHandler(formularioEndereco_FecharFormulario);
            this.formularioEndereco.HouveAlteracao +=new EventHandler(formularioEndereco_HouveAlteracao);


        }

        /// <summary>
        /// Passes on the inner control as sender and replaces its arguments with EventArgs.Empty;
        /// the null check skips raising when no one has subscribed.
        /// </summary>
        private void formularioEndereco_FecharFormulario(object sender, EventArgs e)
        {
           
             if (FecharFormulario != null)
                FecharFormulario(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Forwards change notices the same way, keeping the inner control as sender.
        /// </summary>
        private void formularioEndereco_HouveAlteracao(object sender, EventArgs e)
        {
            if (HouveAlteracao != null) HouveAlteracao(sender, EventArgs.Empty);
        }

        private void FormularioUnicoEndereco_FormClosed(object sender, FormClosedEventArgs e)
        {
           
        }

        #endregion 
   
   
   

    }
}
