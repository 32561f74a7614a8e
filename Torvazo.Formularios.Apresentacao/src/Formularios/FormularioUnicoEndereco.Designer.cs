namespace Torvazo.Formularios.Apresentacao.Formularios
{
    partial class FormularioUnicoEndereco
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormularioUnicoEndereco));
            this.formularioEndereco = new Torvazo.Formularios.Apresentacao.Controles.FormularioEnderecoUnico();
            this.btnExcluir = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            this.btnSalvar = new Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao();
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).BeginInit();
            this.SuspendLayout();
            // 
            // formularioEndereco
            // 
            this.formularioEndereco.BackColor = System.Drawing.SystemColors.Control;
            this.formularioEndereco.Documento = ((long)(0));
            this.formularioEndereco.Endereco = ((Torvazo.Formularios.Entidades.Endereco)(resources.GetObject("formularioEndereco.Endereco")));
            this.formularioEndereco.ExibeCampoContato = false;
            this.formularioEndereco.Idioma = null;
            this.formularioEndereco.Location = new System.Drawing.Point(21, 19);
            this.formularioEndereco.Name = "formularioEndereco";
            this.formularioEndereco.ObjetoRetorno = null;
            this.formularioEndereco.Size = new System.Drawing.Size(528, 263);
            this.formularioEndereco.TabIndex = 0;
            this.formularioEndereco.TipoDocumento = 0;
            this.formularioEndereco.TipoEndereco = ((short)(0));
            this.formularioEndereco.TituloAlterar = "19";
            this.formularioEndereco.TituloBairro = "4";
            this.formularioEndereco.TituloCaixaPostal = "6";
            this.formularioEndereco.TituloCEP = "5";
            this.formularioEndereco.TituloComplemento = "3";
            this.formularioEndereco.TituloContato = "16";
            this.formularioEndereco.TituloDDDFax = "13";
            this.formularioEndereco.TituloDDDTelefone = "11";
            this.formularioEndereco.TituloEmail = "15";
            this.formularioEndereco.TituloEnderecos = "";
            this.formularioEndereco.TituloEnderecosCadastrados = "";
            this.formularioEndereco.TituloExcluir = "20";
            this.formularioEndereco.TituloFax = "14";
            this.formularioEndereco.TituloIncluir = "17";
            this.formularioEndereco.TituloLimpar = "18";
            this.formularioEndereco.TituloLogradouro = "2";
            this.formularioEndereco.TituloMunicipio = "10";
            this.formularioEndereco.TituloPais = "7";
            this.formularioEndereco.TituloTelefone = "12";
            this.formularioEndereco.TituloTipoEndereco = "1";
            this.formularioEndereco.TituloUF = "8";
            this.formularioEndereco.UseSelectable = true;
            this.formularioEndereco.VersaoDominio = ((short)(0));
            this.formularioEndereco.VersaoDominioRecursivo = ((short)(0));
            this.formularioEndereco.VersaoGrupoQuadroCampo = 0;
            this.formularioEndereco.VersaoLiteral = 0;
            // 
            // btnExcluir
            // 
            this.btnExcluir.BackColor = System.Drawing.Color.SteelBlue;
            this.btnExcluir.ForeColor = System.Drawing.Color.White;
            this.btnExcluir.Location = new System.Drawing.Point(368, 289);
            this.btnExcluir.Name = "btnExcluir";
            this.btnExcluir.Size = new System.Drawing.Size(75, 23);
            this.btnExcluir.TabIndex = 1;
            this.btnExcluir.Text = "EXCLUIR";
            this.btnExcluir.UseCustomBackColor = true;
            this.btnExcluir.UseCustomForeColor = true;
            this.btnExcluir.UseSelectable = true;
            // 
            // btnSalvar
            // 
            this.btnSalvar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnSalvar.ForeColor = System.Drawing.Color.White;
            this.btnSalvar.Location = new System.Drawing.Point(287, 288);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(75, 23);
            this.btnSalvar.TabIndex = 0;
            this.btnSalvar.Text = "SALVAR";
            this.btnSalvar.UseCustomBackColor = true;
            this.btnSalvar.UseCustomForeColor = true;
            this.btnSalvar.UseSelectable = true;
            // 
            // FormularioUnicoEndereco
            // 
            this.Caption = "FormularioEndereco";
            this.ClientSize = new System.Drawing.Size(561, 335);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.btnExcluir);
            this.Controls.Add(this.formularioEndereco);
            this.Name = "FormularioUnicoEndereco";
            ((System.ComponentModel.ISupportInitialize)(this.ProvedorErro)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Torvazo.Formularios.Apresentacao.Controles.FormularioEnderecoUnico formularioEndereco;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnExcluir;
        private Torvazo.Formularios.Apresentacao.Controles.ButtonPadrao btnSalvar;
    }
}
