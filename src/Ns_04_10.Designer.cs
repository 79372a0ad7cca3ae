namespace nota
{
    partial class Ns_04_10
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
            this.lblRotuloTotal = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblPlano = new System.Windows.Forms.Label();
            this.cbPlano = new System.Windows.Forms.ComboBox();
            this.lblForma = new System.Windows.Forms.Label();
            this.cbForma = new System.Windows.Forms.ComboBox();
            this.lblConta = new System.Windows.Forms.Label();
            this.cbConta = new System.Windows.Forms.ComboBox();
            this.btnGerar = new Meus_Controles.Button_2();
            this.grid31 = new Meus_Controles.Grid3();
            this.colParcela = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVencimento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnConfirmar = new Meus_Controles.Button_2();
            this.btnCancelar = new Meus_Controles.Button_2();
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRotuloTotal
            // 
            this.lblRotuloTotal.AutoSize = true;
            this.lblRotuloTotal.Location = new System.Drawing.Point(12, 15);
            this.lblRotuloTotal.Name = "lblRotuloTotal";
            this.lblRotuloTotal.Text = "Total";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTotal.Location = new System.Drawing.Point(90, 14);
            this.lblTotal.Name = "lblTotal";
            // 
            // lblPlano
            // 
            this.lblPlano.AutoSize = true;
            this.lblPlano.Location = new System.Drawing.Point(12, 43);
            this.lblPlano.Name = "lblPlano";
            this.lblPlano.Text = "Plano";
            // 
            // cbPlano
            // 
            this.cbPlano.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlano.Location = new System.Drawing.Point(90, 40);
            this.cbPlano.Name = "cbPlano";
            this.cbPlano.Size = new System.Drawing.Size(230, 21);
            this.cbPlano.TabIndex = 0;
            // 
            // lblForma
            // 
            this.lblForma.AutoSize = true;
            this.lblForma.Location = new System.Drawing.Point(12, 70);
            this.lblForma.Name = "lblForma";
            this.lblForma.Text = "Forma";
            // 
            // cbForma
            // 
            this.cbForma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbForma.Location = new System.Drawing.Point(90, 67);
            this.cbForma.Name = "cbForma";
            this.cbForma.Size = new System.Drawing.Size(230, 21);
            this.cbForma.TabIndex = 1;
            // 
            // lblConta
            // 
            this.lblConta.AutoSize = true;
            this.lblConta.Location = new System.Drawing.Point(12, 97);
            this.lblConta.Name = "lblConta";
            this.lblConta.Text = "Conta";
            // 
            // cbConta
            // 
            this.cbConta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConta.Location = new System.Drawing.Point(90, 94);
            this.cbConta.Name = "cbConta";
            this.cbConta.Size = new System.Drawing.Size(230, 21);
            this.cbConta.TabIndex = 2;
            // 
            // btnGerar
            // 
            this.btnGerar.Location = new System.Drawing.Point(330, 38);
            this.btnGerar.Name = "btnGerar";
            this.btnGerar.Size = new System.Drawing.Size(90, 25);
            this.btnGerar.TabIndex = 3;
            this.btnGerar.Text = "Gerar";
            this.btnGerar.Click += new System.EventHandler(this.btnGerar_Click);
            // 
            // grid31
            // 
            this.grid31.AllowUserToAddRows = false;
            this.grid31.AutoGenerateColumns = false;
            this.grid31.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid31.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colParcela, this.colVencimento, this.colValor });
            this.grid31.Location = new System.Drawing.Point(12, 124);
            this.grid31.Name = "grid31";
            this.grid31.RowHeadersVisible = false;
            this.grid31.Size = new System.Drawing.Size(408, 200);
            this.grid31.TabIndex = 4;
            this.grid31.colunas_decimais = new string[] { "valor" };
            // 
            // colParcela
            // 
            this.colParcela.DataPropertyName = "parcela";
            this.colParcela.FillWeight = 20F;
            this.colParcela.HeaderText = "Parcela";
            this.colParcela.Name = "colParcela";
            this.colParcela.ReadOnly = true;
            // 
            // colVencimento
            // 
            this.colVencimento.DataPropertyName = "vencimento";
            this.colVencimento.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.colVencimento.FillWeight = 40F;
            this.colVencimento.HeaderText = "Vencimento";
            this.colVencimento.Name = "colVencimento";
            // 
            // colValor
            // 
            this.colValor.DataPropertyName = "valor";
            this.colValor.FillWeight = 40F;
            this.colValor.HeaderText = "Valor";
            this.colValor.Name = "colValor";
            // 
            // btnConfirmar
            // 
            this.btnConfirmar.Location = new System.Drawing.Point(234, 334);
            this.btnConfirmar.Name = "btnConfirmar";
            this.btnConfirmar.Size = new System.Drawing.Size(90, 28);
            this.btnConfirmar.TabIndex = 5;
            this.btnConfirmar.Text = "Confirmar";
            this.btnConfirmar.Click += new System.EventHandler(this.btnConfirmar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(330, 334);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(90, 28);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // Ns_04_10
            // 
            this.ClientSize = new System.Drawing.Size(432, 374);
            this.Controls.Add(this.lblRotuloTotal);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblPlano);
            this.Controls.Add(this.cbPlano);
            this.Controls.Add(this.lblForma);
            this.Controls.Add(this.cbForma);
            this.Controls.Add(this.lblConta);
            this.Controls.Add(this.cbConta);
            this.Controls.Add(this.btnGerar);
            this.Controls.Add(this.grid31);
            this.Controls.Add(this.btnConfirmar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ns_04_10";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plano de Pagamento";
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRotuloTotal;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblPlano;
        private System.Windows.Forms.ComboBox cbPlano;
        private System.Windows.Forms.Label lblForma;
        private System.Windows.Forms.ComboBox cbForma;
        private System.Windows.Forms.Label lblConta;
        private System.Windows.Forms.ComboBox cbConta;
        private Meus_Controles.Button_2 btnGerar;
        private Meus_Controles.Grid3 grid31;
        private System.Windows.Forms.DataGridViewTextBoxColumn colParcela;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVencimento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValor;
        private Meus_Controles.Button_2 btnConfirmar;
        private Meus_Controles.Button_2 btnCancelar;
    }
}
