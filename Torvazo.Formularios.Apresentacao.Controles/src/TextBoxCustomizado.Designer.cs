namespace Torvazo.Formularios.Apresentacao.Controles
{
    partial class TextBoxCustomizado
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtCustomizado = new Torvazo.Formularios.Apresentacao.Controles.TextBoxPadrao();
            this.dgvCustomizado = new System.Windows.Forms.DataGridView();
            this.dgvAuxiliar = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomizado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuxiliar)).BeginInit();
            this.SuspendLayout();
            // 
            // txtCustomizado
            // 
            // 
            // txtCustomizado.CustomButton
            // 
            this.txtCustomizado.CustomButton.Image = null;
            this.txtCustomizado.CustomButton.Location = new System.Drawing.Point(82, 2);
            this.txtCustomizado.CustomButton.Name = "";
            this.txtCustomizado.CustomButton.Size = new System.Drawing.Size(15, 15);
            this.txtCustomizado.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtCustomizado.CustomButton.TabIndex = 1;
            this.txtCustomizado.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtCustomizado.CustomButton.UseSelectable = true;
            this.txtCustomizado.CustomButton.Visible = false;
            this.txtCustomizado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCustomizado.Lines = new string[0];
            this.txtCustomizado.Location = new System.Drawing.Point(0, 0);
            this.txtCustomizado.Margin = new System.Windows.Forms.Padding(0);
            this.txtCustomizado.MaxLength = 32767;
            this.txtCustomizado.Name = "txtCustomizado";
            this.txtCustomizado.PasswordChar = '\0';
            this.txtCustomizado.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCustomizado.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtCustomizado.SelectedText = "";
            this.txtCustomizado.SelectionLength = 0;
            this.txtCustomizado.SelectionStart = 0;
            this.txtCustomizado.ShortcutsEnabled = true;
            this.txtCustomizado.Size = new System.Drawing.Size(100, tamanhoColunaScroll);
            this.txtCustomizado.TabIndex = 0;
            this.txtCustomizado.UseSelectable = true;
            this.txtCustomizado.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtCustomizado.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            this.txtCustomizado.TextChanged += new System.EventHandler(this.txtCustomizado_TextChanged);
            this.txtCustomizado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomizado_KeyPress);
            this.txtCustomizado.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCustomizado_KeyUp);
            // 
            // dgvCustomizado
            // 
            this.dgvCustomizado.AllowUserToAddRows = false;
            this.dgvCustomizado.AllowUserToDeleteRows = false;
            this.dgvCustomizado.AllowUserToOrderColumns = true;
            this.dgvCustomizado.AllowUserToResizeRows = false;
            this.dgvCustomizado.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCustomizado.BackgroundColor = System.Drawing.Color.White;
            this.dgvCustomizado.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvCustomizado.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCustomizado.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCustomizado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomizado.Location = new System.Drawing.Point(0, tamanhoColunaScroll + 1);
            this.dgvCustomizado.Margin = new System.Windows.Forms.Padding(0);
            this.dgvCustomizado.MultiSelect = false;
            this.dgvCustomizado.Name = "dgvCustomizado";
            this.dgvCustomizado.ReadOnly = true;
            this.dgvCustomizado.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCustomizado.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCustomizado.RowHeadersVisible = false;
            this.dgvCustomizado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomizado.Size = new System.Drawing.Size(240, 98);
            this.dgvCustomizado.TabIndex = 1;
            this.dgvCustomizado.VirtualMode = true;
            this.dgvCustomizado.Visible = false;
            this.dgvCustomizado.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustomizado_CellClick);
            this.dgvCustomizado.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustomizado_CellClick);
            this.dgvCustomizado.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustomizado_CellClick);
            this.dgvCustomizado.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustomizado_CellClick);
            this.dgvCustomizado.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvCustomizado_KeyPress);
            // 
            // dgvAuxiliar
            // 
            this.dgvAuxiliar.AllowUserToAddRows = false;
            this.dgvAuxiliar.AllowUserToDeleteRows = false;
            this.dgvAuxiliar.AllowUserToResizeRows = false;
            this.dgvAuxiliar.BackgroundColor = System.Drawing.Color.White;
            this.dgvAuxiliar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAuxiliar.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvAuxiliar.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAuxiliar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAuxiliar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAuxiliar.Location = new System.Drawing.Point(2, 1 + tamanhoColunaScroll);
            this.dgvAuxiliar.Margin = new System.Windows.Forms.Padding(0);
            this.dgvAuxiliar.Name = "dgvAuxiliar";
            this.dgvAuxiliar.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAuxiliar.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAuxiliar.RowHeadersVisible = false;
            this.dgvAuxiliar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvAuxiliar.Size = new System.Drawing.Size(240, 98);
            this.dgvAuxiliar.TabIndex = 2;
            this.dgvAuxiliar.Visible = false;
            // 
            // TextBoxCustomizado
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dgvAuxiliar);
            this.Controls.Add(this.dgvCustomizado);
            this.Controls.Add(this.txtCustomizado);
            this.Name = "TextBoxCustomizado";
            this.Size = new System.Drawing.Size(100, tamanhoColunaScroll);
            this.SizeChanged += new System.EventHandler(this.TextBoxCustomizado_SizeChanged);
            this.Leave += new System.EventHandler(this.TextBoxCustomizado_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomizado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuxiliar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TextBoxPadrao txtCustomizado;
        private System.Windows.Forms.DataGridView dgvCustomizado;
        private System.Windows.Forms.DataGridView dgvAuxiliar;
    }
}
