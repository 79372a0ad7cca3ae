namespace financeiro2
{
    partial class Fn_02_00
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            this.lblImposto = new System.Windows.Forms.Label();
            this.txtFiltro = new Meus_Controles.TextBox_global();
            this.grid31 = new Meus_Controles.Grid3();
            this.colAuxiliar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnTitular = new Meus_Controles.Button_2();
            this.lblTitular = new System.Windows.Forms.Label();
            this.btnConfirmar = new Meus_Controles.Button_2();
            this.btnCancelar = new Meus_Controles.Button_2();
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).BeginInit();
            this.SuspendLayout();
            // 
            // lblImposto
            // 
            this.lblImposto.AutoSize = true;
            this.lblImposto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblImposto.Location = new System.Drawing.Point(12, 12);
            this.lblImposto.Name = "lblImposto";
            // 
            // txtFiltro
            // 
            this.txtFiltro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFiltro.Location = new System.Drawing.Point(12, 38);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(440, 20);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            // 
            // grid31
            // 
            this.grid31.AllowUserToAddRows = false;
            this.grid31.AllowUserToDeleteRows = false;
            this.grid31.AutoGenerateColumns = false;
            this.grid31.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid31.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colAuxiliar, this.colDescricao });
            this.grid31.Location = new System.Drawing.Point(12, 64);
            this.grid31.MultiSelect = false;
            this.grid31.Name = "grid31";
            this.grid31.ReadOnly = true;
            this.grid31.RowHeadersVisible = false;
            this.grid31.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid31.Size = new System.Drawing.Size(440, 240);
            this.grid31.TabIndex = 1;
            // 
            // colAuxiliar
            // 
            this.colAuxiliar.DataPropertyName = "auxiliar";
            this.colAuxiliar.FillWeight = 20F;
            this.colAuxiliar.HeaderText = "Auxiliar";
            this.colAuxiliar.Name = "colAuxiliar";
            // 
            // colDescricao
            // 
            this.colDescricao.DataPropertyName = "descricao";
            this.colDescricao.FillWeight = 80F;
            this.colDescricao.HeaderText = "Conta";
            this.colDescricao.Name = "colDescricao";
            // 
            // btnTitular
            // 
            this.btnTitular.Location = new System.Drawing.Point(12, 312);
            this.btnTitular.Name = "btnTitular";
            this.btnTitular.Size = new System.Drawing.Size(90, 25);
            this.btnTitular.TabIndex = 2;
            this.btnTitular.Text = "Titular...";
            this.btnTitular.Click += new System.EventHandler(this.btnTitular_Click);
            // 
            // lblTitular
            // 
            this.lblTitular.AutoSize = true;
            this.lblTitular.Location = new System.Drawing.Point(110, 318);
            this.lblTitular.Name = "lblTitular";
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(266, 346);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(90, 28);
            this.btnConfirmar.TabIndex = 3;
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(362, 346);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(90, 28);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // Fn_02_00
            // 
            this.ClientSize = new System.Drawing.Size(464, 386);
            this.Controls.Add(this.lblImposto);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.grid31);
            this.Controls.Add(this.btnTitular);
            this.Controls.Add(this.lblTitular);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fn_02_00";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conta do Imposto";
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblImposto;
        private Meus_Controles.TextBox_global txtFiltro;
        private Meus_Controles.Grid3 grid31;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuxiliar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescricao;
        private Meus_Controles.Button_2 btnTitular;
        private System.Windows.Forms.Label lblTitular;
        private Meus_Controles.Button_2 btnConfirmar;
        private Meus_Controles.Button_2 btnCancelar;
    }
}
