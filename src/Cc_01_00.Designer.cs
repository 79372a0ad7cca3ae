namespace nota
{
    partial class Cc_01_00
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_numero_nota = new Meus_Controles.mascara_validar_campos();
            this.label2 = new System.Windows.Forms.Label();
            this.label_cliente = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_chave = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_protocolo = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_correcao = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label_caracteres = new System.Windows.Forms.Label();
            this.btnEnviar = new Meus_Controles.Button_2();
            this.painelGradiente_Controles.SuspendLayout();
            this.SuspendLayout();
            // 
            // painelGradiente_Controles
            // 
            this.painelGradiente_Controles.Size = new System.Drawing.Size(560, 38);
            // 
            // label_Controles
            // 
            this.label_Controles.Text = "CARTA DE CORREÇÃO ELETRÔNICA";
            // 
            // checkBox_controles
            // 
            this.checkBox_controles.Visible = false;
            // 
            // pictureBox_helpControles
            // 
            this.pictureBox_helpControles.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 52);
            this.label1.Name = "label1";
            this.label1.Text = "Número da nota (Enter localiza):";
            // 
            // txt_numero_nota
            // 
            this.txt_numero_nota.Location = new System.Drawing.Point(200, 48);
            this.txt_numero_nota.Name = "txt_numero_nota";
            this.txt_numero_nota.Size = new System.Drawing.Size(100, 20);
            this.txt_numero_nota.TabIndex = 0;
            this.txt_numero_nota.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txt_numero_nota_PreviewKeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 80);
            this.label2.Name = "label2";
            this.label2.Text = "Cliente:";
            // 
            // label_cliente
            // 
            this.label_cliente.AutoSize = true;
            this.label_cliente.Location = new System.Drawing.Point(100, 80);
            this.label_cliente.Name = "label_cliente";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 102);
            this.label3.Name = "label3";
            this.label3.Text = "Chave:";
            // 
            // label_chave
            // 
            this.label_chave.AutoSize = true;
            this.label_chave.Location = new System.Drawing.Point(100, 102);
            this.label_chave.Name = "label_chave";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 124);
            this.label4.Name = "label4";
            this.label4.Text = "Protocolo:";
            // 
            // label_protocolo
            // 
            this.label_protocolo.AutoSize = true;
            this.label_protocolo.Location = new System.Drawing.Point(100, 124);
            this.label_protocolo.Name = "label_protocolo";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 152);
            this.label5.Name = "label5";
            this.label5.Text = "Correção (mínimo de 15 caracteres):";
            // 
            // txt_correcao
            // 
            this.txt_correcao.Enabled = false;
            this.txt_correcao.Location = new System.Drawing.Point(8, 172);
            this.txt_correcao.Multiline = true;
            this.txt_correcao.Name = "txt_correcao";
            this.txt_correcao.Size = new System.Drawing.Size(540, 100);
            this.txt_correcao.TabIndex = 1;
            this.txt_correcao.TextChanged += new System.EventHandler(this.txt_correcao_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 282);
            this.label6.Name = "label6";
            this.label6.Text = "Caracteres:";
            // 
            // label_caracteres
            // 
            this.label_caracteres.AutoSize = true;
            this.label_caracteres.Location = new System.Drawing.Point(80, 282);
            this.label_caracteres.Name = "label_caracteres";
            this.label_caracteres.Text = "0";
            // 
            // btnEnviar
            // 
            this.btnEnviar.Enabled = false;
            this.btnEnviar.Location = new System.Drawing.Point(388, 278);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(160, 30);
            this.btnEnviar.TabIndex = 2;
            this.btnEnviar.Text = "Enviar ao SEFAZ";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // Cc_01_00
            // 
            this.ClientSize = new System.Drawing.Size(560, 320);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_numero_nota);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_cliente);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label_chave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_protocolo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txt_correcao);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label_caracteres);
            this.Controls.Add(this.btnEnviar);
            this.Name = "Cc_01_00";
            this.Text = "Cc_01_00 - Carta de correção eletrônica";
            this.painelGradiente_Controles.ResumeLayout(false);
            this.painelGradiente_Controles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        public Meus_Controles.mascara_validar_campos txt_numero_nota;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_cliente;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_chave;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_protocolo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_correcao;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_caracteres;
        private Meus_Controles.Button_2 btnEnviar;
    }
}
