namespace Torvazo.Formularios.Atualizador
{
	partial class SplashAtualizador
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.picCabecalho = new System.Windows.Forms.PictureBox();
			this.picLogoEnet = new System.Windows.Forms.PictureBox();
			this.lblVersao = new System.Windows.Forms.Label();
			this.txtProgresso = new System.Windows.Forms.TextBox();
			this.picLogoB3 = new System.Windows.Forms.PictureBox();
			this.picLogoNorrovio = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picCabecalho)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogoEnet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogoB3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogoNorrovio)).BeginInit();
			this.SuspendLayout();
			// 
			// picCabecalho
			// 
			this.picCabecalho.Dock = System.Windows.Forms.DockStyle.Top;
			this.picCabecalho.Image = global::Torvazo.Formularios.Atualizador.Properties.Resources.header_b3;
			this.picCabecalho.Location = new System.Drawing.Point(0, 0);
			this.picCabecalho.Name = "picCabecalho";
			this.picCabecalho.Size = new System.Drawing.Size(480, 50);
			this.picCabecalho.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picCabecalho.TabIndex = 0;
			this.picCabecalho.TabStop = false;
			// 
			// picLogoEnet
			// 
			this.picLogoEnet.Image = global::Torvazo.Formularios.Atualizador.Properties.Resources.logo_enet;
			this.picLogoEnet.Location = new System.Drawing.Point(12, 60);
			this.picLogoEnet.Name = "picLogoEnet";
			this.picLogoEnet.Size = new System.Drawing.Size(150, 50);
			this.picLogoEnet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picLogoEnet.TabIndex = 1;
			this.picLogoEnet.TabStop = false;
			// 
			// lblVersao
			// 
			this.lblVersao.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVersao.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblVersao.Location = new System.Drawing.Point(170, 75);
			this.lblVersao.Name = "lblVersao";
			this.lblVersao.Size = new System.Drawing.Size(298, 20);
			this.lblVersao.TabIndex = 2;
			this.lblVersao.Text = "EmpresasNet";
			// 
			// txtProgresso
			// 
			this.txtProgresso.BackColor = System.Drawing.Color.White;
			this.txtProgresso.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtProgresso.Location = new System.Drawing.Point(12, 120);
			this.txtProgresso.Multiline = true;
			this.txtProgresso.Name = "txtProgresso";
			this.txtProgresso.ReadOnly = true;
			this.txtProgresso.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtProgresso.Size = new System.Drawing.Size(456, 130);
			this.txtProgresso.TabIndex = 3;
			this.txtProgresso.TabStop = false;
			// 
			// picLogoB3
			// 
			this.picLogoB3.Image = global::Torvazo.Formularios.Atualizador.Properties.Resources.Logo_B3;
			this.picLogoB3.Location = new System.Drawing.Point(12, 258);
			this.picLogoB3.Name = "picLogoB3";
			this.picLogoB3.Size = new System.Drawing.Size(100, 36);
			this.picLogoB3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picLogoB3.TabIndex = 4;
			this.picLogoB3.TabStop = false;
			// 
			// picLogoNorrovio
			// 
			this.picLogoNorrovio.Image = global::Torvazo.Formularios.Atualizador.Properties.Resources.logo_norrovio;
			this.picLogoNorrovio.Location = new System.Drawing.Point(368, 258);
			this.picLogoNorrovio.Name = "picLogoNorrovio";
			this.picLogoNorrovio.Size = new System.Drawing.Size(100, 36);
			this.picLogoNorrovio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picLogoNorrovio.TabIndex = 5;
			this.picLogoNorrovio.TabStop = false;
			// 
			// SplashAtualizador
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(480, 304);
			this.Controls.Add(this.picLogoNorrovio);
			this.Controls.Add(this.picLogoB3);
			this.Controls.Add(this.txtProgresso);
			this.Controls.Add(this.lblVersao);
			this.Controls.Add(this.picLogoEnet);
			this.Controls.Add(this.picCabecalho);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashAtualizador";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Atualizador EmpresasNet";
			((System.ComponentModel.ISupportInitialize)(this.picCabecalho)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogoEnet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogoB3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLogoNorrovio)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.PictureBox picCabecalho;
		private System.Windows.Forms.PictureBox picLogoEnet;
		private System.Windows.Forms.Label lblVersao;
		private System.Windows.Forms.TextBox txtProgresso;
		private System.Windows.Forms.PictureBox picLogoB3;
		private System.Windows.Forms.PictureBox picLogoNorrovio;
	}
}
