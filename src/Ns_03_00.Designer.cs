namespace nota
{
    partial class Ns_03_00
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
            this.label2 = new System.Windows.Forms.Label();
            this.dateInicial = new System.Windows.Forms.DateTimePicker();
            this.dateFinal = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRelatorio = new System.Windows.Forms.Button();
            this.radioResumido = new System.Windows.Forms.RadioButton();
            this.radioDetalhado = new System.Windows.Forms.RadioButton();
            this.radioTransmitidas = new System.Windows.Forms.RadioButton();
            this.radioCanceladas = new System.Windows.Forms.RadioButton();
            this.rbNfsMunicipal = new System.Windows.Forms.RadioButton();
            this.rbNfsNacional = new System.Windows.Forms.RadioButton();
            this.ckNota = new System.Windows.Forms.CheckBox();
            this.ckRps = new System.Windows.Forms.CheckBox();
            this.ckSerie = new System.Windows.Forms.CheckBox();
            this.ckData = new System.Windows.Forms.CheckBox();
            this.ckTomador = new System.Windows.Forms.CheckBox();
            this.ckTotal = new System.Windows.Forms.CheckBox();
            this.ckLote = new System.Windows.Forms.CheckBox();
            this.ckIss = new System.Windows.Forms.CheckBox();
            this.ckIrrf = new System.Windows.Forms.CheckBox();
            this.ckInss = new System.Windows.Forms.CheckBox();
            this.ckPis = new System.Windows.Forms.CheckBox();
            this.ckCofins = new System.Windows.Forms.CheckBox();
            this.ckCsll = new System.Windows.Forms.CheckBox();
            this.ckServico = new System.Windows.Forms.CheckBox();
            this.ckDescontoIncond = new System.Windows.Forms.CheckBox();
            this.ckDescontoCond = new System.Windows.Forms.CheckBox();
            this.ckBaseCalculo = new System.Windows.Forms.CheckBox();
            this.ckDeducao = new System.Windows.Forms.CheckBox();
            this.ckOutras = new System.Windows.Forms.CheckBox();
            this.ckIssRetido = new System.Windows.Forms.CheckBox();
            this.ckValorIss = new System.Windows.Forms.CheckBox();
            this.ckIbs = new System.Windows.Forms.CheckBox();
            this.ckCbs = new System.Windows.Forms.CheckBox();
            this.painelGradiente_Controles.SuspendLayout();
            this.SuspendLayout();
            // 
            // painelGradiente_Controles
            // 
            this.painelGradiente_Controles.Size = new System.Drawing.Size(560, 38);
            this.label_Controles.Text = "RELATÓRIO DE NFS-e";
            this.checkBox_controles.Visible = false;
            this.pictureBox_helpControles.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 54);
            this.label1.Name = "label1";
            this.label1.Text = "Período de:";
            // 
            // dateInicial
            // 
            this.dateInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateInicial.Location = new System.Drawing.Point(90, 50);
            this.dateInicial.Name = "dateInicial";
            this.dateInicial.Size = new System.Drawing.Size(100, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 54);
            this.label2.Name = "label2";
            this.label2.Text = "até:";
            // 
            // dateFinal
            // 
            this.dateFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFinal.Location = new System.Drawing.Point(232, 50);
            this.dateFinal.Name = "dateFinal";
            this.dateFinal.Size = new System.Drawing.Size(100, 20);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(12, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(520, 26);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(12, 110);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(520, 26);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(12, 140);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(520, 26);
            // 
            // radioResumido
            // 
            this.radioResumido.AutoSize = true;
            this.radioResumido.Location = new System.Drawing.Point(4, 4);
            this.radioResumido.Name = "radioResumido";
            this.radioResumido.Text = "Resumido";
            // 
            // radioDetalhado
            // 
            this.radioDetalhado.AutoSize = true;
            this.radioDetalhado.Location = new System.Drawing.Point(204, 4);
            this.radioDetalhado.Name = "radioDetalhado";
            this.radioDetalhado.Text = "Detalhado";
            this.radioDetalhado.Checked = true;
            // 
            // radioTransmitidas
            // 
            this.radioTransmitidas.AutoSize = true;
            this.radioTransmitidas.Location = new System.Drawing.Point(4, 4);
            this.radioTransmitidas.Name = "radioTransmitidas";
            this.radioTransmitidas.Text = "Transmitidas";
            this.radioTransmitidas.Checked = true;
            // 
            // radioCanceladas
            // 
            this.radioCanceladas.AutoSize = true;
            this.radioCanceladas.Location = new System.Drawing.Point(204, 4);
            this.radioCanceladas.Name = "radioCanceladas";
            this.radioCanceladas.Text = "Canceladas";
            // 
            // rbNfsMunicipal
            // 
            this.rbNfsMunicipal.AutoSize = true;
            this.rbNfsMunicipal.Location = new System.Drawing.Point(4, 4);
            this.rbNfsMunicipal.Name = "rbNfsMunicipal";
            this.rbNfsMunicipal.Text = "NFS-e municipal (RPS)";
            this.rbNfsMunicipal.Checked = true;
            // 
            // rbNfsNacional
            // 
            this.rbNfsNacional.AutoSize = true;
            this.rbNfsNacional.Location = new System.Drawing.Point(204, 4);
            this.rbNfsNacional.Name = "rbNfsNacional";
            this.rbNfsNacional.Text = "NFS-e nacional (DPS)";
            this.panel1.Controls.Add(this.radioResumido);
            this.panel1.Controls.Add(this.radioDetalhado);
            this.panel2.Controls.Add(this.radioTransmitidas);
            this.panel2.Controls.Add(this.radioCanceladas);
            this.panel3.Controls.Add(this.rbNfsMunicipal);
            this.panel3.Controls.Add(this.rbNfsNacional);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 172);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(520, 200);
            this.groupBox1.Text = "Colunas";
            // 
            // ckNota
            // 
            this.ckNota.AutoSize = true;
            this.ckNota.Location = new System.Drawing.Point(10, 20);
            this.ckNota.Name = "ckNota";
            this.ckNota.Text = "NFS-e";
            this.ckNota.Checked = true;
            this.groupBox1.Controls.Add(this.ckNota);
            // 
            // ckRps
            // 
            this.ckRps.AutoSize = true;
            this.ckRps.Location = new System.Drawing.Point(136, 20);
            this.ckRps.Name = "ckRps";
            this.ckRps.Text = "RPS";
            this.ckRps.Checked = true;
            this.groupBox1.Controls.Add(this.ckRps);
            // 
            // ckSerie
            // 
            this.ckSerie.AutoSize = true;
            this.ckSerie.Location = new System.Drawing.Point(262, 20);
            this.ckSerie.Name = "ckSerie";
            this.ckSerie.Text = "Série";
            this.ckSerie.Checked = true;
            this.groupBox1.Controls.Add(this.ckSerie);
            // 
            // ckData
            // 
            this.ckData.AutoSize = true;
            this.ckData.Location = new System.Drawing.Point(388, 20);
            this.ckData.Name = "ckData";
            this.ckData.Text = "Data";
            this.ckData.Checked = true;
            this.groupBox1.Controls.Add(this.ckData);
            // 
            // ckTomador
            // 
            this.ckTomador.AutoSize = true;
            this.ckTomador.Location = new System.Drawing.Point(10, 48);
            this.ckTomador.Name = "ckTomador";
            this.ckTomador.Text = "Tomador";
            this.ckTomador.Checked = true;
            this.groupBox1.Controls.Add(this.ckTomador);
            // 
            // ckTotal
            // 
            this.ckTotal.AutoSize = true;
            this.ckTotal.Location = new System.Drawing.Point(136, 48);
            this.ckTotal.Name = "ckTotal";
            this.ckTotal.Text = "Total";
            this.ckTotal.Checked = true;
            this.groupBox1.Controls.Add(this.ckTotal);
            // 
            // ckLote
            // 
            this.ckLote.AutoSize = true;
            this.ckLote.Location = new System.Drawing.Point(262, 48);
            this.ckLote.Name = "ckLote";
            this.ckLote.Text = "Lote";
            this.ckLote.Checked = true;
            this.groupBox1.Controls.Add(this.ckLote);
            // 
            // ckIss
            // 
            this.ckIss.AutoSize = true;
            this.ckIss.Location = new System.Drawing.Point(388, 48);
            this.ckIss.Name = "ckIss";
            this.ckIss.Text = "ISS";
            this.ckIss.Checked = true;
            this.groupBox1.Controls.Add(this.ckIss);
            // 
            // ckIrrf
            // 
            this.ckIrrf.AutoSize = true;
            this.ckIrrf.Location = new System.Drawing.Point(10, 76);
            this.ckIrrf.Name = "ckIrrf";
            this.ckIrrf.Text = "IRRF";
            this.ckIrrf.Checked = true;
            this.groupBox1.Controls.Add(this.ckIrrf);
            // 
            // ckInss
            // 
            this.ckInss.AutoSize = true;
            this.ckInss.Location = new System.Drawing.Point(136, 76);
            this.ckInss.Name = "ckInss";
            this.ckInss.Text = "INSS";
            this.ckInss.Checked = true;
            this.groupBox1.Controls.Add(this.ckInss);
            // 
            // ckPis
            // 
            this.ckPis.AutoSize = true;
            this.ckPis.Location = new System.Drawing.Point(262, 76);
            this.ckPis.Name = "ckPis";
            this.ckPis.Text = "PIS";
            this.ckPis.Checked = true;
            this.groupBox1.Controls.Add(this.ckPis);
            // 
            // ckCofins
            // 
            this.ckCofins.AutoSize = true;
            this.ckCofins.Location = new System.Drawing.Point(388, 76);
            this.ckCofins.Name = "ckCofins";
            this.ckCofins.Text = "COFINS";
            this.ckCofins.Checked = true;
            this.groupBox1.Controls.Add(this.ckCofins);
            // 
            // ckCsll
            // 
            this.ckCsll.AutoSize = true;
            this.ckCsll.Location = new System.Drawing.Point(10, 104);
            this.ckCsll.Name = "ckCsll";
            this.ckCsll.Text = "CSLL";
            this.ckCsll.Checked = true;
            this.groupBox1.Controls.Add(this.ckCsll);
            // 
            // ckServico
            // 
            this.ckServico.AutoSize = true;
            this.ckServico.Location = new System.Drawing.Point(136, 104);
            this.ckServico.Name = "ckServico";
            this.ckServico.Text = "Serviço";
            this.ckServico.Checked = true;
            this.groupBox1.Controls.Add(this.ckServico);
            // 
            // ckDescontoIncond
            // 
            this.ckDescontoIncond.AutoSize = true;
            this.ckDescontoIncond.Location = new System.Drawing.Point(262, 104);
            this.ckDescontoIncond.Name = "ckDescontoIncond";
            this.ckDescontoIncond.Text = "Desc. incondicionado";
            this.ckDescontoIncond.Checked = true;
            this.groupBox1.Controls.Add(this.ckDescontoIncond);
            // 
            // ckDescontoCond
            // 
            this.ckDescontoCond.AutoSize = true;
            this.ckDescontoCond.Location = new System.Drawing.Point(388, 104);
            this.ckDescontoCond.Name = "ckDescontoCond";
            this.ckDescontoCond.Text = "Desc. condicionado";
            this.ckDescontoCond.Checked = true;
            this.groupBox1.Controls.Add(this.ckDescontoCond);
            // 
            // ckBaseCalculo
            // 
            this.ckBaseCalculo.AutoSize = true;
            this.ckBaseCalculo.Location = new System.Drawing.Point(10, 132);
            this.ckBaseCalculo.Name = "ckBaseCalculo";
            this.ckBaseCalculo.Text = "Base de cálculo";
            this.ckBaseCalculo.Checked = true;
            this.groupBox1.Controls.Add(this.ckBaseCalculo);
            // 
            // ckDeducao
            // 
            this.ckDeducao.AutoSize = true;
            this.ckDeducao.Location = new System.Drawing.Point(136, 132);
            this.ckDeducao.Name = "ckDeducao";
            this.ckDeducao.Text = "Dedução";
            this.ckDeducao.Checked = true;
            this.groupBox1.Controls.Add(this.ckDeducao);
            // 
            // ckOutras
            // 
            this.ckOutras.AutoSize = true;
            this.ckOutras.Location = new System.Drawing.Point(262, 132);
            this.ckOutras.Name = "ckOutras";
            this.ckOutras.Text = "Outras retenções";
            this.ckOutras.Checked = true;
            this.groupBox1.Controls.Add(this.ckOutras);
            // 
            // ckIssRetido
            // 
            this.ckIssRetido.AutoSize = true;
            this.ckIssRetido.Location = new System.Drawing.Point(388, 132);
            this.ckIssRetido.Name = "ckIssRetido";
            this.ckIssRetido.Text = "ISS retido";
            this.ckIssRetido.Checked = true;
            this.groupBox1.Controls.Add(this.ckIssRetido);
            // 
            // ckValorIss
            // 
            this.ckValorIss.AutoSize = true;
            this.ckValorIss.Location = new System.Drawing.Point(10, 160);
            this.ckValorIss.Name = "ckValorIss";
            this.ckValorIss.Text = "Valor ISS retido";
            this.ckValorIss.Checked = true;
            this.groupBox1.Controls.Add(this.ckValorIss);
            // 
            // ckIbs
            // 
            this.ckIbs.AutoSize = true;
            this.ckIbs.Location = new System.Drawing.Point(136, 160);
            this.ckIbs.Name = "ckIbs";
            this.ckIbs.Text = "IBS";
            this.groupBox1.Controls.Add(this.ckIbs);
            // 
            // ckCbs
            // 
            this.ckCbs.AutoSize = true;
            this.ckCbs.Location = new System.Drawing.Point(262, 160);
            this.ckCbs.Name = "ckCbs";
            this.ckCbs.Text = "CBS";
            this.groupBox1.Controls.Add(this.ckCbs);
            // 
            // btnRelatorio
            // 
            this.btnRelatorio.Location = new System.Drawing.Point(412, 382);
            this.btnRelatorio.Name = "btnRelatorio";
            this.btnRelatorio.Size = new System.Drawing.Size(120, 30);
            this.btnRelatorio.Text = "Relatório";
            this.btnRelatorio.UseVisualStyleBackColor = true;
            this.btnRelatorio.Click += new System.EventHandler(this.btnRelatorio_Click);
            // 
            // Ns_03_00
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateInicial);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateFinal);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRelatorio);
            this.Name = "Ns_03_00";
            this.Text = "Relatório de NFS-e";
            this.painelGradiente_Controles.ResumeLayout(false);
            this.painelGradiente_Controles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dateInicial;
        public System.Windows.Forms.DateTimePicker dateFinal;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRelatorio;
        public System.Windows.Forms.RadioButton radioResumido;
        public System.Windows.Forms.RadioButton radioDetalhado;
        public System.Windows.Forms.RadioButton radioTransmitidas;
        public System.Windows.Forms.RadioButton radioCanceladas;
        public System.Windows.Forms.RadioButton rbNfsMunicipal;
        public System.Windows.Forms.RadioButton rbNfsNacional;
        public System.Windows.Forms.CheckBox ckNota;
        public System.Windows.Forms.CheckBox ckRps;
        public System.Windows.Forms.CheckBox ckSerie;
        public System.Windows.Forms.CheckBox ckData;
        public System.Windows.Forms.CheckBox ckTomador;
        public System.Windows.Forms.CheckBox ckTotal;
        public System.Windows.Forms.CheckBox ckLote;
        public System.Windows.Forms.CheckBox ckIss;
        public System.Windows.Forms.CheckBox ckIrrf;
        public System.Windows.Forms.CheckBox ckInss;
        public System.Windows.Forms.CheckBox ckPis;
        public System.Windows.Forms.CheckBox ckCofins;
        public System.Windows.Forms.CheckBox ckCsll;
        public System.Windows.Forms.CheckBox ckServico;
        public System.Windows.Forms.CheckBox ckDescontoIncond;
        public System.Windows.Forms.CheckBox ckDescontoCond;
        public System.Windows.Forms.CheckBox ckBaseCalculo;
        public System.Windows.Forms.CheckBox ckDeducao;
        public System.Windows.Forms.CheckBox ckOutras;
        public System.Windows.Forms.CheckBox ckIssRetido;
        public System.Windows.Forms.CheckBox ckValorIss;
        public System.Windows.Forms.CheckBox ckIbs;
        public System.Windows.Forms.CheckBox ckCbs;
    }
}
