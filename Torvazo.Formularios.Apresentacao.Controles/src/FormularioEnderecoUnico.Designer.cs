using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace Torvazo.Formularios.Apresentacao.Controles
{
    partial class FormularioEnderecoUnico
    {
        /// <summary>
        /// As abas dos sub-tipos ficam no alto; abaixo, os campos em cinco linhas, cada um com o
        /// rótulo em cima.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTipoEndereco = new MetroLabel();
            this.tabSubTipoEndereco = new TabControl();
            this.lblLogradouro = new MetroLabel();
            this.txtLogradouro = new TextBoxPadrao();
            this.lblComplemento = new MetroLabel();
            this.txtComplemento = new TextBoxPadrao();
            this.lblBairro = new MetroLabel();
            this.txtBairro = new TextBoxPadrao();
            this.lblCep = new MetroLabel();
            this.mtxtCep = new MaskedTextBoxCep();
            this.lblCaixaPostal = new MetroLabel();
            this.txtCaixaPostal = new TextBoxPadrao();
            this.lblPais = new MetroLabel();
            this.cboPais = new ComboBoxPadrao();
            this.lblUF = new MetroLabel();
            this.cboUF = new ComboBoxPadrao();
            this.lblMunicipio = new MetroLabel();
            this.cboMunicipio = new ComboBoxPadrao();
            this.lblDDDTelefone = new MetroLabel();
            this.mtxtDDDTelefone = new MaskedTextBoxDDD();
            this.lblTelefone = new MetroLabel();
            this.mtxtTelefone = new MaskedTextBoxTelefone();
            this.lblDDDFax = new MetroLabel();
            this.mtxtDDDFax = new MaskedTextBoxDDD();
            this.lblFax = new MetroLabel();
            this.mtxtFax = new MaskedTextBoxTelefone();
            this.lblEmail = new MetroLabel();
            this.txtEmail = new TextBoxPadrao();
            this.lblContato = new MetroLabel();
            this.txtContato = new TextBoxPadrao();
            this.SuspendLayout();
            // 
            // lblTipoEndereco / tabSubTipoEndereco
            // 
            this.lblTipoEndereco.AutoSize = true;
            this.lblTipoEndereco.Location = new Point(3, 4);
            this.lblTipoEndereco.Name = "lblTipoEndereco";
            this.lblTipoEndereco.Text = "Tipo de endereço:";
            this.tabSubTipoEndereco.Location = new Point(120, 0);
            this.tabSubTipoEndereco.Name = "tabSubTipoEndereco";
            this.tabSubTipoEndereco.Size = new Size(400, 22);
            this.tabSubTipoEndereco.TabIndex = 0;
            this.tabSubTipoEndereco.SelectedIndexChanged += new EventHandler(this.tabSubTipoEndereco_SelectedIndexChanged);
            this.Controls.Add(this.lblTipoEndereco);
            this.Controls.Add(this.tabSubTipoEndereco);
            // 
            // campos
            // 
            this.AdicionarCampo(this.lblLogradouro, "lblLogradouro", "Logradouro:", this.txtLogradouro, "txtLogradouro", 3, 28, 340, 1);
            this.AdicionarCampo(this.lblComplemento, "lblComplemento", "Complemento:", this.txtComplemento, "txtComplemento", 350, 28, 170, 2);
            this.AdicionarCampo(this.lblBairro, "lblBairro", "Bairro:", this.txtBairro, "txtBairro", 3, 70, 200, 3);
            this.AdicionarCampo(this.lblCep, "lblCep", "CEP:", this.mtxtCep, "mtxtCep", 210, 70, 90, 4);
            this.AdicionarCampo(this.lblCaixaPostal, "lblCaixaPostal", "Caixa postal:", this.txtCaixaPostal, "txtCaixaPostal", 310, 70, 100, 5);
            this.AdicionarCampo(this.lblPais, "lblPais", "País:", this.cboPais, "cboPais", 3, 112, 170, 6);
            this.AdicionarCampo(this.lblUF, "lblUF", "UF:", this.cboUF, "cboUF", 180, 112, 70, 7);
            this.AdicionarCampo(this.lblMunicipio, "lblMunicipio", "Município:", this.cboMunicipio, "cboMunicipio", 260, 112, 260, 8);
            this.AdicionarCampo(this.lblDDDTelefone, "lblDDDTelefone", "DDD:", this.mtxtDDDTelefone, "mtxtDDDTelefone", 3, 154, 43, 9);
            this.AdicionarCampo(this.lblTelefone, "lblTelefone", "Telefone:", this.mtxtTelefone, "mtxtTelefone", 52, 154, 98, 10);
            this.AdicionarCampo(this.lblDDDFax, "lblDDDFax", "DDD:", this.mtxtDDDFax, "mtxtDDDFax", 160, 154, 43, 11);
            this.AdicionarCampo(this.lblFax, "lblFax", "Fax:", this.mtxtFax, "mtxtFax", 209, 154, 98, 12);
            this.AdicionarCampo(this.lblEmail, "lblEmail", "E-mail:", this.txtEmail, "txtEmail", 317, 154, 203, 13);
            this.AdicionarCampo(this.lblContato, "lblContato", "Contato:", this.txtContato, "txtContato", 3, 196, 340, 14);
            this.cboPais.SelectedIndexChanged += new EventHandler(this.cboPais_SelectedIndexChanged);
            this.cboUF.SelectedIndexChanged += new EventHandler(this.cboUF_SelectedIndexChanged);
            this.cboMunicipio.SelectedIndexChanged += new EventHandler(this.Campo_TextChanged);
            // 
            // FormularioEnderecoUnico
            // 
            this.AutoScroll = true;
            this.Name = "FormularioEnderecoUnico";
            this.Size = new Size(528, 240);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Põe um campo com o seu rótulo em cima e liga a validação ao sair dele.
        /// </summary>
        private void AdicionarCampo(Label rotulo, string nomeRotulo, string texto, Control campo, string nomeCampo, int x, int y, int largura, int ordem)
        {
            rotulo.AutoSize = true;
            rotulo.Location = new Point(x, y);
            rotulo.Name = nomeRotulo;
            rotulo.Text = texto;
            campo.Location = new Point(x, y + 18);
            campo.Name = nomeCampo;
            campo.Size = new Size(largura, 22);
            campo.TabIndex = ordem;
            campo.Leave += new EventHandler(this.Campo_Leave);
            if (!(campo is ComboBox))
            {
                campo.TextChanged += new EventHandler(this.Campo_TextChanged);
            }
            this.Controls.Add(rotulo);
            this.Controls.Add(campo);
        }

        private MetroLabel lblTipoEndereco;
        private TabControl tabSubTipoEndereco;
        private MetroLabel lblLogradouro;
        private TextBoxPadrao txtLogradouro;
        private MetroLabel lblComplemento;
        private TextBoxPadrao txtComplemento;
        private MetroLabel lblBairro;
        private TextBoxPadrao txtBairro;
        private MetroLabel lblCep;
        private MaskedTextBoxCep mtxtCep;
        private MetroLabel lblCaixaPostal;
        private TextBoxPadrao txtCaixaPostal;
        private MetroLabel lblPais;
        private ComboBoxPadrao cboPais;
        private MetroLabel lblUF;
        private ComboBoxPadrao cboUF;
        private MetroLabel lblMunicipio;
        private ComboBoxPadrao cboMunicipio;
        private MetroLabel lblDDDTelefone;
        private MaskedTextBoxDDD mtxtDDDTelefone;
        private MetroLabel lblTelefone;
        private MaskedTextBoxTelefone mtxtTelefone;
        private MetroLabel lblDDDFax;
        private MaskedTextBoxDDD mtxtDDDFax;
        private MetroLabel lblFax;
        private MaskedTextBoxTelefone mtxtFax;
        private MetroLabel lblEmail;
        private TextBoxPadrao txtEmail;
        private MetroLabel lblContato;
        private TextBoxPadrao txtContato;
    }
}
