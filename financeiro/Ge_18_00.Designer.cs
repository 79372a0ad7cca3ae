namespace financeiro
{
    partial class Ge_18_00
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
            this.ckPorPeriodo = new System.Windows.Forms.CheckBox();
            this.dtInicio = new System.Windows.Forms.DateTimePicker();
            this.dtFim = new System.Windows.Forms.DateTimePicker();
            this.rbTodos = new System.Windows.Forms.RadioButton();
            this.rbAbertos = new System.Windows.Forms.RadioButton();
            this.rbFechados = new System.Windows.Forms.RadioButton();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCliente = new Meus_Controles.TextBox_global();
            this.btnPesquisar = new Meus_Controles.Button_2();
            this.grid31 = new Meus_Controles.Grid3();
            this.colNumero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnSituacao = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).BeginInit();
            this.pnSituacao.SuspendLayout();
            this.SuspendLayout();
            // 
            // ckPorPeriodo
            // 
            this.ckPorPeriodo.AutoSize = true;
            this.ckPorPeriodo.Location = new System.Drawing.Point(12, 14);
            this.ckPorPeriodo.Name = "ckPorPeriodo";
            this.ckPorPeriodo.TabIndex = 0;
            this.ckPorPeriodo.Text = "Período";
            this.ckPorPeriodo.CheckedChanged += new System.EventHandler(this.Filtro_Changed);
            // 
            // dtInicio
            // 
            this.dtInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtInicio.Location = new System.Drawing.Point(90, 12);
            this.dtInicio.Name = "dtInicio";
            this.dtInicio.Size = new System.Drawing.Size(100, 20);
            this.dtInicio.TabIndex = 1;
            // 
            // dtFim
            // 
            this.dtFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFim.Location = new System.Drawing.Point(196, 12);
            this.dtFim.Name = "dtFim";
            this.dtFim.Size = new System.Drawing.Size(100, 20);
            this.dtFim.TabIndex = 2;
            // 
            // pnSituacao
            // 
            this.pnSituacao.Controls.Add(this.rbTodos);
            this.pnSituacao.Controls.Add(this.rbAbertos);
            this.pnSituacao.Controls.Add(this.rbFechados);
            this.pnSituacao.Location = new System.Drawing.Point(310, 8);
            this.pnSituacao.Name = "pnSituacao";
            this.pnSituacao.Size = new System.Drawing.Size(270, 28);
            // 
            // rbTodos
            // 
            this.rbTodos.AutoSize = true;
            this.rbTodos.Checked = true;
            this.rbTodos.Location = new System.Drawing.Point(0, 5);
            this.rbTodos.Name = "rbTodos";
            this.rbTodos.TabIndex = 3;
            this.rbTodos.Text = "Todos";
            this.rbTodos.CheckedChanged += new System.EventHandler(this.Filtro_Changed);
            // 
            // rbAbertos
            // 
            this.rbAbertos.AutoSize = true;
            this.rbAbertos.Location = new System.Drawing.Point(70, 5);
            this.rbAbertos.Name = "rbAbertos";
            this.rbAbertos.TabIndex = 4;
            this.rbAbertos.Text = "Abertos";
            this.rbAbertos.CheckedChanged += new System.EventHandler(this.Filtro_Changed);
            // 
            // rbFechados
            // 
            this.rbFechados.AutoSize = true;
            this.rbFechados.Location = new System.Drawing.Point(150, 5);
            this.rbFechados.Name = "rbFechados";
            this.rbFechados.TabIndex = 5;
            this.rbFechados.Text = "Fechados";
            this.rbFechados.CheckedChanged += new System.EventHandler(this.Filtro_Changed);
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.Location = new System.Drawing.Point(12, 47);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Text = "Cliente";
            // 
            // txtCliente
            // 
            this.txtCliente.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCliente.Location = new System.Drawing.Point(90, 44);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(380, 20);
            this.txtCliente.TabIndex = 6;
            // 
            // btnPesquisar
            // 
            this.btnPesquisar.Location = new System.Drawing.Point(480, 42);
            this.btnPesquisar.Name = "btnPesquisar";
            this.btnPesquisar.Size = new System.Drawing.Size(100, 24);
            this.btnPesquisar.TabIndex = 7;
            this.btnPesquisar.Text = "Pesquisar";
            this.btnPesquisar.Click += new System.EventHandler(this.btnPesquisar_Click);
            // 
            // grid31
            // 
            this.grid31.AllowUserToAddRows = false;
            this.grid31.AllowUserToDeleteRows = false;
            this.grid31.AutoGenerateColumns = false;
            this.grid31.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grid31.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colNumero, this.colData, this.colNome, this.colTotal });
            this.grid31.Location = new System.Drawing.Point(12, 74);
            this.grid31.MultiSelect = false;
            this.grid31.Name = "grid31";
            this.grid31.ReadOnly = true;
            this.grid31.RowHeadersVisible = false;
            this.grid31.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid31.Size = new System.Drawing.Size(568, 320);
            this.grid31.TabIndex = 8;
            this.grid31.colunas_decimais = new string[] { "total" };
            this.grid31.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid31_CellDoubleClick);
            this.grid31.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid31_KeyDown);
            // 
            // colNumero
            // 
            this.colNumero.DataPropertyName = "numero";
            this.colNumero.FillWeight = 15F;
            this.colNumero.HeaderText = "Número";
            this.colNumero.Name = "colNumero";
            // 
            // colData
            // 
            this.colData.DataPropertyName = "data";
            this.colData.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.colData.FillWeight = 17F;
            this.colData.HeaderText = "Data";
            this.colData.Name = "colData";
            // 
            // colNome
            // 
            this.colNome.DataPropertyName = "nome";
            this.colNome.FillWeight = 50F;
            this.colNome.HeaderText = "Cliente";
            this.colNome.Name = "colNome";
            // 
            // colTotal
            // 
            this.colTotal.DataPropertyName = "total";
            this.colTotal.FillWeight = 18F;
            this.colTotal.HeaderText = "Total";
            this.colTotal.Name = "colTotal";
            // 
            // Ge_18_00
            // 
            this.ClientSize = new System.Drawing.Size(592, 406);
            this.Controls.Add(this.ckPorPeriodo);
            this.Controls.Add(this.dtInicio);
            this.Controls.Add(this.dtFim);
            this.Controls.Add(this.pnSituacao);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.btnPesquisar);
            this.Controls.Add(this.grid31);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ge_18_00";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Localizar Pedido";
            this.Shown += new System.EventHandler(this.Ge_18_00_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid31)).EndInit();
            this.pnSituacao.ResumeLayout(false);
            this.pnSituacao.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.CheckBox ckPorPeriodo;
        private System.Windows.Forms.DateTimePicker dtInicio;
        private System.Windows.Forms.DateTimePicker dtFim;
        private System.Windows.Forms.Panel pnSituacao;
        public System.Windows.Forms.RadioButton rbTodos;
        private System.Windows.Forms.RadioButton rbAbertos;
        private System.Windows.Forms.RadioButton rbFechados;
        private System.Windows.Forms.Label lblCliente;
        private Meus_Controles.TextBox_global txtCliente;
        private Meus_Controles.Button_2 btnPesquisar;
        private Meus_Controles.Grid3 grid31;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumero;
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNome;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
    }
}
