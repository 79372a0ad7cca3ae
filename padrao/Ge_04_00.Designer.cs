namespace padrao
{
    partial class Ge_04_00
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbrSalvarDados = new System.Windows.Forms.ToolStripButton();
            this.lblSituacao = new System.Windows.Forms.Label();
            this.lblCgcCic = new System.Windows.Forms.Label();
            this.txtCgcCic = new Meus_Controles.TextBox_global();
            this.lblNome = new System.Windows.Forms.Label();
            this.txtNome = new Meus_Controles.TextBox_global();
            this.lblIE = new System.Windows.Forms.Label();
            this.txtIE = new Meus_Controles.TextBox_global();
            this.lblIM = new System.Windows.Forms.Label();
            this.txtIM = new Meus_Controles.TextBox_global();
            this.lblTipoEmpresa = new System.Windows.Forms.Label();
            this.cbTipoEmpresa = new System.Windows.Forms.ComboBox();
            this.lblVinculo = new System.Windows.Forms.Label();
            this.cbVinculo = new System.Windows.Forms.ComboBox();
            this.lblCep = new System.Windows.Forms.Label();
            this.txtCep = new Meus_Controles.TextBox_global();
            this.lblEndereco = new System.Windows.Forms.Label();
            this.txtEndereco = new Meus_Controles.TextBox_global();
            this.lblNumero = new System.Windows.Forms.Label();
            this.txtNumero = new Meus_Controles.TextBox_global();
            this.lblComplemento = new System.Windows.Forms.Label();
            this.txtComplemento = new Meus_Controles.TextBox_global();
            this.lblBairro = new System.Windows.Forms.Label();
            this.txtBairro = new Meus_Controles.TextBox_global();
            this.lblCidade = new System.Windows.Forms.Label();
            this.txtCidade = new Meus_Controles.TextBox_global();
            this.lblUF = new System.Windows.Forms.Label();
            this.txtUF = new Meus_Controles.TextBox_global();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "CADASTRO";
            this.checkBox_controles.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tbrSalvarDados });
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tbrSalvarDados
            // 
            this.tbrSalvarDados.Name = "tbrSalvarDados";
            this.tbrSalvarDados.Text = "Salvar";
            this.tbrSalvarDados.Click += new System.EventHandler(this.tbrSalvarDados_Click);
            // 
            // lblSituacao
            // 
            this.lblSituacao.AutoSize = true;
            this.lblSituacao.Location = new System.Drawing.Point(12, 50);
            this.lblSituacao.Name = "lblSituacao";
            // 
            // lblCgcCic
            // 
            this.lblCgcCic.AutoSize = true;
            this.lblCgcCic.Location = new System.Drawing.Point(12, 78);
            this.lblCgcCic.Name = "lblCgcCic";
            this.lblCgcCic.Text = "CNPJ/CPF";
            // 
            // txtCgcCic
            // 
            this.txtCgcCic.Location = new System.Drawing.Point(130, 75);
            this.txtCgcCic.Name = "txtCgcCic";
            this.txtCgcCic.Size = new System.Drawing.Size(160, 21);
            this.txtCgcCic.TabIndex = 0;
            this.txtCgcCic.Validating += new System.ComponentModel.CancelEventHandler(this.txtCgcCic_Validating);
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Location = new System.Drawing.Point(12, 106);
            this.lblNome.Name = "lblNome";
            this.lblNome.Text = "Nome / Razão social";
            // 
            // txtNome
            // 
            this.txtNome.Location = new System.Drawing.Point(130, 103);
            this.txtNome.Name = "txtNome";
            this.txtNome.Size = new System.Drawing.Size(400, 21);
            this.txtNome.TabIndex = 1;
            this.txtNome.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblIE
            // 
            this.lblIE.AutoSize = true;
            this.lblIE.Location = new System.Drawing.Point(12, 134);
            this.lblIE.Name = "lblIE";
            this.lblIE.Text = "Inscrição estadual";
            // 
            // txtIE
            // 
            this.txtIE.Location = new System.Drawing.Point(130, 131);
            this.txtIE.Name = "txtIE";
            this.txtIE.Size = new System.Drawing.Size(160, 21);
            this.txtIE.TabIndex = 2;
            this.txtIE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblIM
            // 
            this.lblIM.AutoSize = true;
            this.lblIM.Location = new System.Drawing.Point(12, 162);
            this.lblIM.Name = "lblIM";
            this.lblIM.Text = "Inscrição municipal";
            // 
            // txtIM
            // 
            this.txtIM.Location = new System.Drawing.Point(130, 159);
            this.txtIM.Name = "txtIM";
            this.txtIM.Size = new System.Drawing.Size(160, 21);
            this.txtIM.TabIndex = 3;
            this.txtIM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblTipoEmpresa
            // 
            this.lblTipoEmpresa.AutoSize = true;
            this.lblTipoEmpresa.Location = new System.Drawing.Point(12, 190);
            this.lblTipoEmpresa.Name = "lblTipoEmpresa";
            this.lblTipoEmpresa.Text = "Regime";
            // 
            // cbTipoEmpresa
            // 
            this.cbTipoEmpresa.Location = new System.Drawing.Point(130, 187);
            this.cbTipoEmpresa.Name = "cbTipoEmpresa";
            this.cbTipoEmpresa.Size = new System.Drawing.Size(200, 21);
            this.cbTipoEmpresa.TabIndex = 4;
            this.cbTipoEmpresa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblVinculo
            // 
            this.lblVinculo.AutoSize = true;
            this.lblVinculo.Location = new System.Drawing.Point(12, 218);
            this.lblVinculo.Name = "lblVinculo";
            this.lblVinculo.Text = "Vínculo";
            // 
            // cbVinculo
            // 
            this.cbVinculo.Location = new System.Drawing.Point(130, 215);
            this.cbVinculo.Name = "cbVinculo";
            this.cbVinculo.Size = new System.Drawing.Size(200, 21);
            this.cbVinculo.TabIndex = 5;
            this.cbVinculo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVinculo.Items.AddRange(new object[] { "SEM VÍNCULO", "CLIENTE", "FORNECEDOR", "CONDUTOR/PROPRIETÁRIO", "VENDEDOR", "TRANSPORTADORA" });
            // 
            // lblCep
            // 
            this.lblCep.AutoSize = true;
            this.lblCep.Location = new System.Drawing.Point(12, 246);
            this.lblCep.Name = "lblCep";
            this.lblCep.Text = "CEP";
            // 
            // txtCep
            // 
            this.txtCep.Location = new System.Drawing.Point(130, 243);
            this.txtCep.Name = "txtCep";
            this.txtCep.Size = new System.Drawing.Size(100, 21);
            this.txtCep.TabIndex = 6;
            this.txtCep.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblEndereco
            // 
            this.lblEndereco.AutoSize = true;
            this.lblEndereco.Location = new System.Drawing.Point(12, 274);
            this.lblEndereco.Name = "lblEndereco";
            this.lblEndereco.Text = "Endereço";
            // 
            // txtEndereco
            // 
            this.txtEndereco.Location = new System.Drawing.Point(130, 271);
            this.txtEndereco.Name = "txtEndereco";
            this.txtEndereco.Size = new System.Drawing.Size(400, 21);
            this.txtEndereco.TabIndex = 7;
            this.txtEndereco.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.Location = new System.Drawing.Point(12, 302);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Text = "Número";
            // 
            // txtNumero
            // 
            this.txtNumero.Location = new System.Drawing.Point(130, 299);
            this.txtNumero.Name = "txtNumero";
            this.txtNumero.Size = new System.Drawing.Size(100, 21);
            this.txtNumero.TabIndex = 8;
            this.txtNumero.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblComplemento
            // 
            this.lblComplemento.AutoSize = true;
            this.lblComplemento.Location = new System.Drawing.Point(12, 330);
            this.lblComplemento.Name = "lblComplemento";
            this.lblComplemento.Text = "Complemento";
            // 
            // txtComplemento
            // 
            this.txtComplemento.Location = new System.Drawing.Point(130, 327);
            this.txtComplemento.Name = "txtComplemento";
            this.txtComplemento.Size = new System.Drawing.Size(300, 21);
            this.txtComplemento.TabIndex = 9;
            this.txtComplemento.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblBairro
            // 
            this.lblBairro.AutoSize = true;
            this.lblBairro.Location = new System.Drawing.Point(12, 358);
            this.lblBairro.Name = "lblBairro";
            this.lblBairro.Text = "Bairro";
            // 
            // txtBairro
            // 
            this.txtBairro.Location = new System.Drawing.Point(130, 355);
            this.txtBairro.Name = "txtBairro";
            this.txtBairro.Size = new System.Drawing.Size(300, 21);
            this.txtBairro.TabIndex = 10;
            this.txtBairro.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblCidade
            // 
            this.lblCidade.AutoSize = true;
            this.lblCidade.Location = new System.Drawing.Point(12, 386);
            this.lblCidade.Name = "lblCidade";
            this.lblCidade.Text = "Cidade";
            // 
            // txtCidade
            // 
            this.txtCidade.Location = new System.Drawing.Point(130, 383);
            this.txtCidade.Name = "txtCidade";
            this.txtCidade.Size = new System.Drawing.Size(300, 21);
            this.txtCidade.TabIndex = 11;
            this.txtCidade.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblUF
            // 
            this.lblUF.AutoSize = true;
            this.lblUF.Location = new System.Drawing.Point(12, 414);
            this.lblUF.Name = "lblUF";
            this.lblUF.Text = "UF";
            // 
            // txtUF
            // 
            this.txtUF.Location = new System.Drawing.Point(130, 411);
            this.txtUF.Name = "txtUF";
            this.txtUF.Size = new System.Drawing.Size(40, 21);
            this.txtUF.TabIndex = 12;
            this.txtUF.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUF.MaxLength = 2;
            // 
            // Ge_04_00
            // 
            this.ClientSize = new System.Drawing.Size(560, 479);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lblSituacao);
            this.Controls.Add(this.lblCgcCic);
            this.Controls.Add(this.txtCgcCic);
            this.Controls.Add(this.lblNome);
            this.Controls.Add(this.txtNome);
            this.Controls.Add(this.lblIE);
            this.Controls.Add(this.txtIE);
            this.Controls.Add(this.lblIM);
            this.Controls.Add(this.txtIM);
            this.Controls.Add(this.lblTipoEmpresa);
            this.Controls.Add(this.cbTipoEmpresa);
            this.Controls.Add(this.lblVinculo);
            this.Controls.Add(this.cbVinculo);
            this.Controls.Add(this.lblCep);
            this.Controls.Add(this.txtCep);
            this.Controls.Add(this.lblEndereco);
            this.Controls.Add(this.txtEndereco);
            this.Controls.Add(this.lblNumero);
            this.Controls.Add(this.txtNumero);
            this.Controls.Add(this.lblComplemento);
            this.Controls.Add(this.txtComplemento);
            this.Controls.Add(this.lblBairro);
            this.Controls.Add(this.txtBairro);
            this.Controls.Add(this.lblCidade);
            this.Controls.Add(this.txtCidade);
            this.Controls.Add(this.lblUF);
            this.Controls.Add(this.txtUF);
            this.Name = "Ge_04_00";
            this.Text = "Cadastro";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton tbrSalvarDados;
        private System.Windows.Forms.Label lblSituacao;
        private System.Windows.Forms.Label lblCgcCic;
        public Meus_Controles.TextBox_global txtCgcCic;
        private System.Windows.Forms.Label lblNome;
        private Meus_Controles.TextBox_global txtNome;
        private System.Windows.Forms.Label lblIE;
        private Meus_Controles.TextBox_global txtIE;
        private System.Windows.Forms.Label lblIM;
        private Meus_Controles.TextBox_global txtIM;
        private System.Windows.Forms.Label lblTipoEmpresa;
        private System.Windows.Forms.ComboBox cbTipoEmpresa;
        private System.Windows.Forms.Label lblVinculo;
        private System.Windows.Forms.ComboBox cbVinculo;
        private System.Windows.Forms.Label lblCep;
        private Meus_Controles.TextBox_global txtCep;
        private System.Windows.Forms.Label lblEndereco;
        private Meus_Controles.TextBox_global txtEndereco;
        private System.Windows.Forms.Label lblNumero;
        private Meus_Controles.TextBox_global txtNumero;
        private System.Windows.Forms.Label lblComplemento;
        private Meus_Controles.TextBox_global txtComplemento;
        private System.Windows.Forms.Label lblBairro;
        private Meus_Controles.TextBox_global txtBairro;
        private System.Windows.Forms.Label lblCidade;
        private Meus_Controles.TextBox_global txtCidade;
        private System.Windows.Forms.Label lblUF;
        private Meus_Controles.TextBox_global txtUF;
    }
}
