/*
 * A standalone form that wraps the shared FormularioEndereco control. Every public property
 * forwards straight to the control, and the control's RecuperarEnderecos, FecharFormulario and
 * HouveAlteracao events are re-raised to whoever subscribes to this form. Properties should be set
 * before the form loads, because Load calls the control's CarregarInformacoes and only then
 * attaches the event handlers. Saving goes through the control's Salvar, which also runs whenever
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioEnderecos : FormularioBase
    {
        public IList<Endereco> ListaEnderecos
        {
            get
            {
                return formularioEndereco.ListaEnderecos;
            }
            set
            {
                // A null assignment is ignored and the control keeps its previous list; any other
                // list is wrapped in a new BindingList before reaching the control.
                if (value != null)
                {
                    formularioEndereco.ListaEnderecos = new BindingList<Endereco>(value);
                }
            }
        }

        public string Idioma
        {
            get
            {
                return formularioEndereco.Idioma;
            }
            set
            {
                formularioEndereco.Idioma = value;
            }
        }

        public short VersaoDominio
        {
            get
            {
                return formularioEndereco.VersaoDominio;
            }
            set
            {
                formularioEndereco.VersaoDominio = value;
            }
        }

        public short VersaoDominioRecursivo
        {
            get
            {
                return formularioEndereco.VersaoDominioRecursivo;
            }
            set
            {
                formularioEndereco.VersaoDominioRecursivo = value;
            }
        }

        public short TipoEndereco
        {
            get
            {
                return formularioEndereco.TipoEndereco;
            }
            set
            {
                formularioEndereco.TipoEndereco = value;
            }
        }


       
        public long Documento
        {
            get
            {
                return formularioEndereco.Documento;                
            }
            set
            {
                formularioEndereco.Documento = value;
            }
        }

        public Object ObjetoRetorno
        {
            get
            {
                return formularioEndereco.ObjetoRetorno;
            }
            set {
                formularioEndereco.ObjetoRetorno = value;
            }
        }

        public bool ExibeCampoContato
        {
            get
            {
                return formularioEndereco.ExibeCampoContato;
            }
            set {
                formularioEndereco.ExibeCampoContato = value;
            }
        }

        public int TipoDocumento
        {
            get
            {
                return formularioEndereco.TipoDocumento;
            }
            set
            {
                formularioEndereco.TipoDocumento = value;
            }
        }

        public int VersaoLiteral
        {
            get
            {
                return formularioEndereco.VersaoLiteral;
            }
            set
            {
                formularioEndereco.VersaoLiteral = value;
            }
        }

        public int VersaoGrupoQuadroCampo
        {
            get
            {
                return formularioEndereco.VersaoGrupoQuadroCampo;
            }
            set
            {
                formularioEndereco.VersaoGrupoQuadroCampo = value;
            }
        }

        /// <summary>
        /// Raised only by forwarding from the control's events of the same name; each handler
        /// checks for subscribers before raising.
        /// </summary>
        public event EventHandler RecuperarEnderecos;
        public event EventHandler FecharFormulario;
        public event EventHandler HouveAlteracao;

        public FormularioEnderecos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The control is saved only when someone listens to FecharFormulario. Listeners receive a
        /// fresh object as sender, not the control's sender.
        /// </summary>
        private void formularioEndereco_FecharFormulario(object sender, EventArgs e)
        {
            if (FecharFormulario != null)
            {
                formularioEndereco.Salvar();
                FecharFormulario(new object(), EventArgs.Empty);
            }
        }

        /// <summary>
        /// Passes the control's sender through unchanged, so listeners get whatever the control put
        /// there.
        /// </summary>
        private void formularioEndereco_RecuperarEnderecos(object sender, EventArgs e)
        {
            if (RecuperarEnderecos != null)
            {
                RecuperarEnderecos(sender, EventArgs.Empty);
            }
        }

        #region Metodos Publicos
        public void Limpar()
        {
            formularioEndereco.LimparCampos();
        }
        #endregion Metodos Publicos

        private void FormularioEnderecos_Load(object sender, EventArgs e)
        {
            // Runs before the handlers below are attached, so events the control raises while
            // loading are not forwarded.
            formularioEndereco.CarregarInformacoes();
            formularioEndereco.RecuperarEnderecos += new EventHandler(formularioEndereco_RecuperarEnderecos);
            formularioEndereco.FecharFormulario += new EventHandler(formularioEndereco_FecharFormulario);
            formularioEndereco.HouveAlteracao += new EventHandler(formularioEndereco_HouveAlteracao);
        }

        private void formularioEndereco_HouveAlteracao(object sender, EventArgs e)
        {
            if (HouveAlteracao != null)
            {
                HouveAlteracao(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Saves on every close, including the closes triggered by both buttons.
        /// </summary>
        private void FormularioEnderecos_FormClosed(object sender, FormClosedEventArgs e)
        {
            formularioEndereco.Salvar();
        }

        /// <summary>
        /// Closes the form whether or not deletion was confirmed; a Yes answer deletes and saves
        /// before closing.
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            DialogResult resultado = ExibirMensagens.PerguntaSimNao(this, LiteralTraduzida("SUCESSO").DescricaoLiteral, LiteralTraduzida("EXCLUIR_ENDERECO").DescricaoLiteral, false);           
            if (resultado == DialogResult.Yes)
            {
                formularioEndereco.Excluir();
                formularioEndereco.Salvar();
            }
            // Close raises FormClosed, whose handler calls the control's Salvar once more.
            this.Close();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            formularioEndereco.Salvar();
            // With no parent form, the message names the section through the literal
            // D01G01Q02C00S00; inside a parent it uses the form's own Text.
            if (this.ParentForm == null)
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, LiteralTraduzida("D01G01Q02C00S00").DescricaoLiteral + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
            else
                ExibirMensagens.Informacao(MdiParent, LiteralTraduzida("SUCESSO").DescricaoLiteral, this.Text + " " + LiteralTraduzida("SALVO_SUCESSO").DescricaoLiteral);
            
            this.Close();
        }
    }
}
