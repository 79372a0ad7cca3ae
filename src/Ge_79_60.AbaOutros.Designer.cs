using System;
using System.Windows.Forms;
using System.Drawing;

namespace nota
{
public partial class Ge_79_60 : Meus_Controles.Form_pai3
{
    /// <summary>
    /// Grid columns bind by DataPropertyName, so renaming source fields leaves their cells empty.
    /// </summary>
    private void InitializeComponentPart4()
    {
        DataGridViewCellStyle dataGridViewCellStyle99 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle100 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle101 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle102 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle103 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle104 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle105 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle106 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle107 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle108 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle109 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle110 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle111 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle112 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle113 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle114 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle115 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle116 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle117 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle118 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle119 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle120 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle121 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle122 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle123 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle124 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle125 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle126 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle127 = new DataGridViewCellStyle();

        this.pnCredPresZFM.Controls.Add(this.txtpCredPresZFM);
        this.pnCredPresZFM.Controls.Add(this.label62);
        this.pnCredPresZFM.Controls.Add(this.label67);
        this.pnCredPresZFM.Controls.Add(this.label68);
        this.pnCredPresZFM.Cor_borda = System.Drawing.Color.DodgerBlue;
        this.pnCredPresZFM.Cor_fundo = System.Drawing.Color.White;
        this.pnCredPresZFM.Enabled = false;
        this.pnCredPresZFM.Font = new System.Drawing.Font("Verdana", 8.25F);
        this.pnCredPresZFM.ForeColor = System.Drawing.Color.Navy;
        this.pnCredPresZFM.largura_borda = 1;
        this.pnCredPresZFM.Location = new System.Drawing.Point(8, 138);
        this.pnCredPresZFM.Name = "pnCredPresZFM";
        this.pnCredPresZFM.Size = new System.Drawing.Size(281, 117);
        this.pnCredPresZFM.TabIndex = 505;

        this.label53.AutoSize = true;
        this.label53.BackColor = System.Drawing.Color.Transparent;
        this.label53.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label53.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label53.Location = new System.Drawing.Point(3, 22);
        this.label53.Name = "label53";
        this.label53.Size = new System.Drawing.Size(79, 12);
        this.label53.TabIndex = 503;
        this.label53.Text = "Cód. Créd Pres.";
        this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label62.AutoSize = true;
        this.label62.BackColor = System.Drawing.Color.Transparent;
        this.label62.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label62.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label62.Location = new System.Drawing.Point(149, 64);
        this.label62.Name = "label62";
        this.label62.Size = new System.Drawing.Size(122, 12);
        this.label62.TabIndex = 502;
        this.label62.Text = "Valor CréditoPresumido";
        this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label67.AutoSize = true;
        this.label67.BackColor = System.Drawing.Color.Transparent;
        this.label67.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label67.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label67.Location = new System.Drawing.Point(164, 23);
        this.label67.Name = "label67";
        this.label67.Size = new System.Drawing.Size(107, 12);
        this.label67.TabIndex = 498;
        this.label67.Text = "%Crédito Presumido";
        this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label68.BackColor = System.Drawing.Color.DodgerBlue;
        this.label68.Dock = System.Windows.Forms.DockStyle.Top;
        this.label68.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
        this.label68.ForeColor = System.Drawing.Color.White;
        this.label68.Location = new System.Drawing.Point(0, 0);
        this.label68.Name = "label68";
        this.label68.Size = new System.Drawing.Size(281, 18);
        this.label68.TabIndex = 496;
        this.label68.Text = "Crédito Presumido IBS ZFM";
        this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnCredPresCBS.Arredondamento_borda = 1;
        this.pnCredPresCBS.BackColor = System.Drawing.Color.White;
        this.pnCredPresCBS.Controls.Add(this.txtvCredPresCondSusCBS);
        this.pnCredPresCBS.Controls.Add(this.label76);
        this.pnCredPresCBS.Controls.Add(this.txtvCredPresCBS);
        this.pnCredPresCBS.Controls.Add(this.txtpCredPresCBS);
        this.pnCredPresCBS.Controls.Add(this.label64);
        this.pnCredPresCBS.Controls.Add(this.label65);
        this.pnCredPresCBS.Controls.Add(this.label66);
        this.pnCredPresCBS.Cor_borda = System.Drawing.Color.DodgerBlue;
        this.pnCredPresCBS.Cor_fundo = System.Drawing.Color.White;
        this.pnCredPresCBS.Enabled = false;
        this.pnCredPresCBS.Font = new System.Drawing.Font("Verdana", 8.25F);
        this.pnCredPresCBS.ForeColor = System.Drawing.Color.Navy;
        this.pnCredPresCBS.largura_borda = 1;
        this.pnCredPresCBS.Location = new System.Drawing.Point(709, 15);
        this.pnCredPresCBS.Name = "pnCredPresCBS";
        this.pnCredPresCBS.Size = new System.Drawing.Size(281, 117);
        this.pnCredPresCBS.TabIndex = 504;

        this.label76.AutoSize = true;
        this.label76.BackColor = System.Drawing.Color.Transparent;
        this.label76.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label76.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label76.Location = new System.Drawing.Point(149, 64);
        this.label76.Name = "label76";
        this.label76.Size = new System.Drawing.Size(128, 12);
        this.label76.TabIndex = 507;
        this.label76.Text = "Valor Créd Pres Cond Sus";
        this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label64.AutoSize = true;
        this.label64.BackColor = System.Drawing.Color.Transparent;
        this.label64.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label64.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label64.Location = new System.Drawing.Point(12, 64);
        this.label64.Name = "label64";
        this.label64.Size = new System.Drawing.Size(125, 12);
        this.label64.TabIndex = 502;
        this.label64.Text = "Valor Crédito Presumido";
        this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label65.AutoSize = true;
        this.label65.BackColor = System.Drawing.Color.Transparent;
        this.label65.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label65.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label65.Location = new System.Drawing.Point(12, 26);
        this.label65.Name = "label65";
        this.label65.Size = new System.Drawing.Size(107, 12);
        this.label65.TabIndex = 498;
        this.label65.Text = "%Crédito Presumido";
        this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label66.BackColor = System.Drawing.Color.DodgerBlue;
        this.label66.Dock = System.Windows.Forms.DockStyle.Top;
        this.label66.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
        this.label66.ForeColor = System.Drawing.Color.White;
        this.label66.Location = new System.Drawing.Point(0, 0);
        this.label66.Name = "label66";
        this.label66.Size = new System.Drawing.Size(281, 18);
        this.label66.TabIndex = 496;
        this.label66.Text = "Crédito Presumido CBS";
        this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnCredPresIBS.Arredondamento_borda = 1;
        this.pnCredPresIBS.BackColor = System.Drawing.Color.White;
        this.pnCredPresIBS.Controls.Add(this.txtvCredPresCondSusIBS);
        this.pnCredPresIBS.Controls.Add(this.label77);
        this.pnCredPresIBS.Controls.Add(this.txtvCredPresIBS);
        this.pnCredPresIBS.Controls.Add(this.txtpCredPresIBS);
        this.pnCredPresIBS.Controls.Add(this.label59);
        this.pnCredPresIBS.Controls.Add(this.label60);
        this.pnCredPresIBS.Controls.Add(this.label61);
        this.pnCredPresIBS.Cor_borda = System.Drawing.Color.DodgerBlue;
        this.pnCredPresIBS.Cor_fundo = System.Drawing.Color.White;
        this.pnCredPresIBS.Enabled = false;
        this.pnCredPresIBS.Font = new System.Drawing.Font("Verdana", 8.25F);
        this.pnCredPresIBS.ForeColor = System.Drawing.Color.Navy;
        this.pnCredPresIBS.largura_borda = 1;
        this.pnCredPresIBS.Location = new System.Drawing.Point(422, 15);
        this.pnCredPresIBS.Name = "pnCredPresIBS";
        this.pnCredPresIBS.Size = new System.Drawing.Size(281, 117);
        this.pnCredPresIBS.TabIndex = 503;

        this.label77.AutoSize = true;
        this.label77.BackColor = System.Drawing.Color.Transparent;
        this.label77.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label77.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label77.Location = new System.Drawing.Point(149, 64);
        this.label77.Name = "label77";
        this.label77.Size = new System.Drawing.Size(128, 12);
        this.label77.TabIndex = 506;
        this.label77.Text = "Valor Créd Pres Cond Sus";
        this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label57.AutoSize = true;
        this.label57.BackColor = System.Drawing.Color.Transparent;
        this.label57.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label57.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label57.Location = new System.Drawing.Point(1, 24);
        this.label57.Name = "label57";
        this.label57.Size = new System.Drawing.Size(79, 12);
        this.label57.TabIndex = 503;
        this.label57.Text = "Cód. Créd Pres.";
        this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label59.AutoSize = true;
        this.label59.BackColor = System.Drawing.Color.Transparent;
        this.label59.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label59.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label59.Location = new System.Drawing.Point(3, 64);
        this.label59.Name = "label59";
        this.label59.Size = new System.Drawing.Size(125, 12);
        this.label59.TabIndex = 502;
        this.label59.Text = "Valor Crédito Presumido";
        this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label60.AutoSize = true;
        this.label60.BackColor = System.Drawing.Color.Transparent;
        this.label60.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label60.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label60.Location = new System.Drawing.Point(3, 22);
        this.label60.Name = "label60";
        this.label60.Size = new System.Drawing.Size(107, 12);
        this.label60.TabIndex = 498;
        this.label60.Text = "%Crédito Presumido";
        this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label61.BackColor = System.Drawing.Color.DodgerBlue;
        this.label61.Dock = System.Windows.Forms.DockStyle.Top;
        this.label61.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
        this.label61.ForeColor = System.Drawing.Color.White;
        this.label61.Location = new System.Drawing.Point(0, 0);
        this.label61.Name = "label61";
        this.label61.Size = new System.Drawing.Size(281, 18);
        this.label61.TabIndex = 496;
        this.label61.Text = "Crédito Presumido IBS";
        this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnCredPres.Arredondamento_borda = 1;
        this.pnCredPres.BackColor = System.Drawing.Color.White;
        this.pnCredPres.Controls.Add(this.lblcCredPresumido);
        this.pnCredPres.Controls.Add(this.label56);
        this.pnCredPres.Controls.Add(this.txtvCredPresumido);
        this.pnCredPres.Controls.Add(this.txtpCredPresumido);
        this.pnCredPres.Controls.Add(this.label52);
        this.pnCredPres.Controls.Add(this.label54);
        this.pnCredPres.Controls.Add(this.label55);
        this.pnCredPres.Cor_borda = System.Drawing.Color.DodgerBlue;
        this.pnCredPres.Cor_fundo = System.Drawing.Color.White;
        this.pnCredPres.Enabled = false;
        this.pnCredPres.Font = new System.Drawing.Font("Verdana", 8.25F);
        this.pnCredPres.ForeColor = System.Drawing.Color.Navy;
        this.pnCredPres.largura_borda = 1;
        this.pnCredPres.Location = new System.Drawing.Point(8, 15);
        this.pnCredPres.Name = "pnCredPres";
        this.pnCredPres.Size = new System.Drawing.Size(285, 117);
        this.pnCredPres.TabIndex = 502;

        this.lblcCredPresumido.BackColor = System.Drawing.Color.Transparent;
        this.lblcCredPresumido.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.lblcCredPresumido.ForeColor = System.Drawing.Color.DodgerBlue;
        this.lblcCredPresumido.Location = new System.Drawing.Point(4, 39);
        this.lblcCredPresumido.Name = "lblcCredPresumido";
        this.lblcCredPresumido.Size = new System.Drawing.Size(132, 18);
        this.lblcCredPresumido.TabIndex = 504;
        this.lblcCredPresumido.Text = "cod";
        this.lblcCredPresumido.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label56.AutoSize = true;
        this.label56.BackColor = System.Drawing.Color.Transparent;
        this.label56.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label56.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label56.Location = new System.Drawing.Point(3, 22);
        this.label56.Name = "label56";
        this.label56.Size = new System.Drawing.Size(79, 12);
        this.label56.TabIndex = 503;
        this.label56.Text = "Cód. Créd Pres.";
        this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.label56.Click += new System.EventHandler(this.label56_Click);

        this.label52.AutoSize = true;
        this.label52.BackColor = System.Drawing.Color.Transparent;
        this.label52.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label52.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label52.Location = new System.Drawing.Point(149, 64);
        this.label52.Name = "label52";
        this.label52.Size = new System.Drawing.Size(125, 12);
        this.label52.TabIndex = 502;
        this.label52.Text = "Valor Crédito Presumido";
        this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label54.AutoSize = true;
        this.label54.BackColor = System.Drawing.Color.Transparent;
        this.label54.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label54.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label54.Location = new System.Drawing.Point(164, 23);
        this.label54.Name = "label54";
        this.label54.Size = new System.Drawing.Size(107, 12);
        this.label54.TabIndex = 498;
        this.label54.Text = "%Crédito Presumido";
        this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label55.BackColor = System.Drawing.Color.DodgerBlue;
        this.label55.Dock = System.Windows.Forms.DockStyle.Top;
        this.label55.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
        this.label55.ForeColor = System.Drawing.Color.White;
        this.label55.Location = new System.Drawing.Point(0, 0);
        this.label55.Name = "label55";
        this.label55.Size = new System.Drawing.Size(285, 18);
        this.label55.TabIndex = 496;
        this.label55.Text = "Crédito Presumido";
        this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.tabOutros.Controls.Add(this.painel_com_bordas2);
        this.tabOutros.Controls.Add(this.pnTribReg);
        this.tabOutros.Controls.Add(this.pnDevTrib);
        this.tabOutros.Controls.Add(this.pnTransfCred);
        this.tabOutros.Location = new System.Drawing.Point(4, 22);
        this.tabOutros.Name = "tabOutros";
        this.tabOutros.Size = new System.Drawing.Size(1016, 135);
        this.tabOutros.TabIndex = 6;
        this.tabOutros.Text = "Outros";
        this.tabOutros.UseVisualStyleBackColor = true;

        this.pnTribReg.Arredondamento_borda = 1;
        this.pnTribReg.BackColor = System.Drawing.Color.White;
        this.pnTribReg.Controls.Add(this.txtvTribRegCBS);
        this.pnTribReg.Controls.Add(this.label83);
        this.pnTribReg.Controls.Add(this.txtpAliqEfetRegCBS);
        this.pnTribReg.Controls.Add(this.label84);
        this.pnTribReg.Controls.Add(this.txtvTribRegIBSMun);
        this.pnTribReg.Controls.Add(this.label82);
        this.pnTribReg.Controls.Add(this.txtpAliqEfetRegIBSMun);
        this.pnTribReg.Controls.Add(this.label78);
        this.pnTribReg.Controls.Add(this.txtpAliqEfetRegIBSUF);
        this.pnTribReg.Controls.Add(this.label79);
        this.pnTribReg.Controls.Add(this.txtvTribRegIBSUF);
        this.pnTribReg.Controls.Add(this.label80);
        this.pnTribReg.Controls.Add(this.label81);
        this.pnTribReg.Cor_borda = System.Drawing.Color.DodgerBlue;
        this.pnTribReg.Cor_fundo = System.Drawing.Color.White;
        this.pnTribReg.Font = new System.Drawing.Font("Verdana", 8.25F);
        this.pnTribReg.ForeColor = System.Drawing.Color.Navy;
        this.pnTribReg.largura_borda = 1;
        this.pnTribReg.Location = new System.Drawing.Point(527, 12);
        this.pnTribReg.Name = "pnTribReg";
        this.pnTribReg.Size = new System.Drawing.Size(479, 120);
        this.pnTribReg.TabIndex = 506;

        this.label83.AutoSize = true;
        this.label83.BackColor = System.Drawing.Color.Transparent;
        this.label83.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label83.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label83.Location = new System.Drawing.Point(108, 66);
        this.label83.Name = "label83";
        this.label83.Size = new System.Drawing.Size(75, 12);
        this.label83.TabIndex = 508;
        this.label83.Text = "Valor CBS Reg";
        this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label84.AutoSize = true;
        this.label84.BackColor = System.Drawing.Color.Transparent;
        this.label84.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label84.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label84.Location = new System.Drawing.Point(12, 66);
        this.label84.Name = "label84";
        this.label84.Size = new System.Drawing.Size(60, 12);
        this.label84.TabIndex = 506;
        this.label84.Text = "% Reg CBS";
        this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label82.AutoSize = true;
        this.label82.BackColor = System.Drawing.Color.Transparent;
        this.label82.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label82.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label82.Location = new System.Drawing.Point(294, 20);
        this.label82.Name = "label82";
        this.label82.Size = new System.Drawing.Size(105, 12);
        this.label82.TabIndex = 504;
        this.label82.Text = "Valor IBS Reg Munic";
        this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label78.AutoSize = true;
        this.label78.BackColor = System.Drawing.Color.Transparent;
        this.label78.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label78.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label78.Location = new System.Drawing.Point(198, 20);
        this.label78.Name = "label78";
        this.label78.Size = new System.Drawing.Size(90, 12);
        this.label78.TabIndex = 502;
        this.label78.Text = "% Reg IBS Munic";
        this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label79.AutoSize = true;
        this.label79.BackColor = System.Drawing.Color.Transparent;
        this.label79.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label79.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label79.Location = new System.Drawing.Point(12, 20);
        this.label79.Name = "label79";
        this.label79.Size = new System.Drawing.Size(75, 12);
        this.label79.TabIndex = 500;
        this.label79.Text = "% Reg IBS UF";
        this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label80.AutoSize = true;
        this.label80.BackColor = System.Drawing.Color.Transparent;
        this.label80.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label80.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label80.Location = new System.Drawing.Point(102, 20);
        this.label80.Name = "label80";
        this.label80.Size = new System.Drawing.Size(90, 12);
        this.label80.TabIndex = 498;
        this.label80.Text = "Valor IBS Reg UF";
        this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label81.BackColor = System.Drawing.Color.DodgerBlue;
        this.label81.Dock = System.Windows.Forms.DockStyle.Top;
        this.label81.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
        this.label81.ForeColor = System.Drawing.Color.White;
        this.label81.Location = new System.Drawing.Point(0, 0);
        this.label81.Name = "label81";
        this.label81.Size = new System.Drawing.Size(479, 18);
        this.label81.TabIndex = 496;
        this.label81.Text = "Tributação Regular - ZFM/ALC";
        this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnDevTrib.Arredondamento_borda = 1;
        this.pnDevTrib.BackColor = System.Drawing.Color.White;
        this.pnDevTrib.Controls.Add(this.txtDevTribCBS);
        this.pnDevTrib.Controls.Add(this.label75);
        this.pnDevTrib.Controls.Add(this.txtDevTribIBSUF);
        this.pnDevTrib.Controls.Add(this.label69);
        this.pnDevTrib.Controls.Add(this.txtDevTribIBSMunic);
        this.pnDevTrib.Controls.Add(this.label70);
        this.pnDevTrib.Controls.Add(this.label74);
        this.pnDevTrib.Cor_borda = System.Drawing.Color.DodgerBlue;
        this.pnDevTrib.Cor_fundo = System.Drawing.Color.White;
        this.pnDevTrib.Font = new System.Drawing.Font("Verdana", 8.25F);
        this.pnDevTrib.ForeColor = System.Drawing.Color.Navy;
        this.pnDevTrib.largura_borda = 1;
        this.pnDevTrib.Location = new System.Drawing.Point(220, 12);
        this.pnDevTrib.Name = "pnDevTrib";
        this.pnDevTrib.Size = new System.Drawing.Size(301, 60);
        this.pnDevTrib.TabIndex = 505;

        this.label75.AutoSize = true;
        this.label75.BackColor = System.Drawing.Color.Transparent;
        this.label75.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label75.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label75.Location = new System.Drawing.Point(198, 20);
        this.label75.Name = "label75";
        this.label75.Size = new System.Drawing.Size(53, 12);
        this.label75.TabIndex = 502;
        this.label75.Text = "Valor CBS";
        this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label69.AutoSize = true;
        this.label69.BackColor = System.Drawing.Color.Transparent;
        this.label69.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label69.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label69.Location = new System.Drawing.Point(12, 20);
        this.label69.Name = "label69";
        this.label69.Size = new System.Drawing.Size(68, 12);
        this.label69.TabIndex = 500;
        this.label69.Text = "Valor IBS UF";
        this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label70.AutoSize = true;
        this.label70.BackColor = System.Drawing.Color.Transparent;
        this.label70.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label70.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label70.Location = new System.Drawing.Point(102, 20);
        this.label70.Name = "label70";
        this.label70.Size = new System.Drawing.Size(86, 12);
        this.label70.TabIndex = 498;
        this.label70.Text = "Valor IBS Munic.";
        this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label74.BackColor = System.Drawing.Color.DodgerBlue;
        this.label74.Dock = System.Windows.Forms.DockStyle.Top;
        this.label74.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
        this.label74.ForeColor = System.Drawing.Color.White;
        this.label74.Location = new System.Drawing.Point(0, 0);
        this.label74.Name = "label74";
        this.label74.Size = new System.Drawing.Size(301, 18);
        this.label74.TabIndex = 496;
        this.label74.Text = "Devolução de Tributos";
        this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnTransfCred.Arredondamento_borda = 1;
        this.pnTransfCred.BackColor = System.Drawing.Color.White;
        this.pnTransfCred.Controls.Add(this.txtValorIBSTransfCred);
        this.pnTransfCred.Controls.Add(this.label71);
        this.pnTransfCred.Controls.Add(this.txtValorCBSTransfCred);
        this.pnTransfCred.Controls.Add(this.label72);
        this.pnTransfCred.Controls.Add(this.label73);
        this.pnTransfCred.Cor_borda = System.Drawing.Color.DodgerBlue;
        this.pnTransfCred.Cor_fundo = System.Drawing.Color.White;
        this.pnTransfCred.Enabled = false;
        this.pnTransfCred.Font = new System.Drawing.Font("Verdana", 8.25F);
        this.pnTransfCred.ForeColor = System.Drawing.Color.Navy;
        this.pnTransfCred.largura_borda = 1;
        this.pnTransfCred.Location = new System.Drawing.Point(8, 12);
        this.pnTransfCred.Name = "pnTransfCred";
        this.pnTransfCred.Size = new System.Drawing.Size(206, 60);
        this.pnTransfCred.TabIndex = 504;

        this.label71.AutoSize = true;
        this.label71.BackColor = System.Drawing.Color.Transparent;
        this.label71.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label71.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label71.Location = new System.Drawing.Point(12, 20);
        this.label71.Name = "label71";
        this.label71.Size = new System.Drawing.Size(52, 12);
        this.label71.TabIndex = 500;
        this.label71.Text = "Valor IBS";
        this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label72.AutoSize = true;
        this.label72.BackColor = System.Drawing.Color.Transparent;
        this.label72.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label72.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label72.Location = new System.Drawing.Point(102, 20);
        this.label72.Name = "label72";
        this.label72.Size = new System.Drawing.Size(53, 12);
        this.label72.TabIndex = 498;
        this.label72.Text = "Valor CBS";
        this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label73.BackColor = System.Drawing.Color.DodgerBlue;
        this.label73.Dock = System.Windows.Forms.DockStyle.Top;
        this.label73.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
        this.label73.ForeColor = System.Drawing.Color.White;
        this.label73.Location = new System.Drawing.Point(0, 0);
        this.label73.Name = "label73";
        this.label73.Size = new System.Drawing.Size(206, 18);
        this.label73.TabIndex = 496;
        this.label73.Text = "Transferência de Crédito";
        this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblInfo.Cor_padrao = System.Drawing.SystemColors.Window;
        this.lblInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
        this.lblInfo.ForeColor = Color.Red;
        this.lblInfo.Location = new System.Drawing.Point(17, 535);
        this.lblInfo.MaxLength = 60;
        this.lblInfo.Multiline = true;
        this.lblInfo.Name = "lblInfo";
        this.lblInfo.ReadOnly = true;
        this.lblInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.lblInfo.Size = new System.Drawing.Size(1005, 60);
        this.lblInfo.TabIndex = 512;

        this.painel_com_bordas1.Arredondamento_borda = 1;
        this.painel_com_bordas1.BackColor = System.Drawing.Color.White;
        this.painel_com_bordas1.Controls.Add(this.txtvBCCredPres);
        this.painel_com_bordas1.Controls.Add(this.label63);
        this.painel_com_bordas1.Controls.Add(this.label87);
        this.painel_com_bordas1.Controls.Add(this.cbCredPresIBS);
        this.painel_com_bordas1.Controls.Add(this.label57);
        this.painel_com_bordas1.Cor_borda = System.Drawing.Color.DodgerBlue;
        this.painel_com_bordas1.Cor_fundo = System.Drawing.Color.White;
        this.painel_com_bordas1.Enabled = false;
        this.painel_com_bordas1.Font = new System.Drawing.Font("Verdana", 8.25F);
        this.painel_com_bordas1.ForeColor = System.Drawing.Color.Navy;
        this.painel_com_bordas1.largura_borda = 1;
        this.painel_com_bordas1.Location = new System.Drawing.Point(299, 15);
        this.painel_com_bordas1.Name = "painel_com_bordas1";
        this.painel_com_bordas1.Size = new System.Drawing.Size(117, 117);
        this.painel_com_bordas1.TabIndex = 506;

        this.label87.BackColor = System.Drawing.Color.DodgerBlue;
        this.label87.Dock = System.Windows.Forms.DockStyle.Top;
        this.label87.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label87.ForeColor = System.Drawing.Color.White;
        this.label87.Location = new System.Drawing.Point(0, 0);
        this.label87.Name = "label87";
        this.label87.Size = new System.Drawing.Size(117, 18);
        this.label87.TabIndex = 496;
        this.label87.Text = "Créd Pres IBS/CBS";
        this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.txtvBCCredPres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtvBCCredPres.casas_decimais_manual = false;
        this.txtvBCCredPres.Font = new System.Drawing.Font("Verdana", 6.75F);
        this.txtvBCCredPres.ForeColor = System.Drawing.Color.RoyalBlue;
        this.txtvBCCredPres.Location = new System.Drawing.Point(3, 81);
        this.txtvBCCredPres.Name = "txtvBCCredPres";
        this.txtvBCCredPres.numero_casas_decimais_manual = 2;
        this.txtvBCCredPres.Size = new System.Drawing.Size(111, 18);
        this.txtvBCCredPres.TabIndex = 505;
        this.txtvBCCredPres.Text = "0,00";
        this.txtvBCCredPres.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.toolTip1.SetToolTip(this.txtvBCCredPres, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");
        this.txtvBCCredPres.Enter += new System.EventHandler(this.cbCredPresIBS_Enter);
        this.txtvBCCredPres.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);

        this.label63.AutoSize = true;
        this.label63.BackColor = System.Drawing.Color.Transparent;
        this.label63.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label63.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label63.Location = new System.Drawing.Point(1, 64);
        this.label63.Name = "label63";
        this.label63.Size = new System.Drawing.Size(74, 12);
        this.label63.TabIndex = 506;
        this.label63.Text = "BC Créd. Pres.";
        this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.painel_com_bordas2.Arredondamento_borda = 1;
        this.painel_com_bordas2.BackColor = System.Drawing.Color.White;
        this.painel_com_bordas2.Controls.Add(this.label89);
        this.painel_com_bordas2.Controls.Add(this.txtCompApur);
        this.painel_com_bordas2.Controls.Add(this.txtIBSApur);
        this.painel_com_bordas2.Controls.Add(this.label85);
        this.painel_com_bordas2.Controls.Add(this.txtCBSApur);
        this.painel_com_bordas2.Controls.Add(this.label86);
        this.painel_com_bordas2.Controls.Add(this.label88);
        this.painel_com_bordas2.Cor_borda = System.Drawing.Color.DodgerBlue;
        this.painel_com_bordas2.Cor_fundo = System.Drawing.Color.White;
        this.painel_com_bordas2.Enabled = false;
        this.painel_com_bordas2.Font = new System.Drawing.Font("Verdana", 8.25F);
        this.painel_com_bordas2.ForeColor = System.Drawing.Color.Navy;
        this.painel_com_bordas2.largura_borda = 1;
        this.painel_com_bordas2.Location = new System.Drawing.Point(8, 75);
        this.painel_com_bordas2.Name = "painel_com_bordas2";
        this.painel_com_bordas2.Size = new System.Drawing.Size(352, 60);
        this.painel_com_bordas2.TabIndex = 507;

        this.txtIBSApur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtIBSApur.casas_decimais_manual = false;
        this.txtIBSApur.Font = new System.Drawing.Font("Verdana", 6.75F);
        this.txtIBSApur.ForeColor = System.Drawing.Color.RoyalBlue;
        this.txtIBSApur.Location = new System.Drawing.Point(136, 39);
        this.txtIBSApur.Name = "txtIBSApur";
        this.txtIBSApur.numero_casas_decimais_manual = 2;
        this.txtIBSApur.Size = new System.Drawing.Size(84, 18);
        this.txtIBSApur.TabIndex = 12;
        this.txtIBSApur.Text = "0,00";
        this.txtIBSApur.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtIBSApur.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
        this.toolTip1.SetToolTip(this.txtIBSApur, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");

        this.label85.AutoSize = true;
        this.label85.BackColor = System.Drawing.Color.Transparent;
        this.label85.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label85.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label85.Location = new System.Drawing.Point(134, 24);
        this.label85.Name = "label85";
        this.label85.Size = new System.Drawing.Size(52, 12);
        this.label85.TabIndex = 500;
        this.label85.Text = "Valor IBS";
        this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.txtCBSApur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.txtCBSApur.casas_decimais_manual = false;
        this.txtCBSApur.Font = new System.Drawing.Font("Verdana", 6.75F);
        this.txtCBSApur.ForeColor = System.Drawing.Color.RoyalBlue;
        this.txtCBSApur.Location = new System.Drawing.Point(226, 39);
        this.txtCBSApur.Name = "txtCBSApur";
        this.txtCBSApur.numero_casas_decimais_manual = 4;
        this.txtCBSApur.Size = new System.Drawing.Size(90, 18);
        this.txtCBSApur.TabIndex = 13;
        this.txtCBSApur.Text = "0,0000";
        this.txtCBSApur.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.txtCBSApur.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
        this.toolTip1.SetToolTip(this.txtCBSApur, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao Fundo de Combate à Pobreza (FCP) naquela UF.");

        this.label86.AutoSize = true;
        this.label86.BackColor = System.Drawing.Color.Transparent;
        this.label86.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label86.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label86.Location = new System.Drawing.Point(224, 24);
        this.label86.Name = "label86";
        this.label86.Size = new System.Drawing.Size(53, 12);
        this.label86.TabIndex = 498;
        this.label86.Text = "Valor CBS";
        this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.label88.BackColor = System.Drawing.Color.DodgerBlue;
        this.label88.Dock = System.Windows.Forms.DockStyle.Top;
        this.label88.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
        this.label88.ForeColor = System.Drawing.Color.White;
        this.label88.Location = new System.Drawing.Point(0, 0);
        this.label88.Name = "label88";
        this.label88.Size = new System.Drawing.Size(352, 18);
        this.label88.TabIndex = 496;
        this.label88.Text = "Apuração";
        this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.txtCompApur.Location = new System.Drawing.Point(10, 36);
        this.txtCompApur.Mask = "9999-99";
        this.txtCompApur.Name = "txtCompApur";
        this.txtCompApur.Size = new System.Drawing.Size(117, 21);
        this.txtCompApur.TabIndex = 501;
        this.txtCompApur.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);

        this.label89.AutoSize = true;
        this.label89.BackColor = System.Drawing.Color.Transparent;
        this.label89.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold);
        this.label89.ForeColor = System.Drawing.Color.DodgerBlue;
        this.label89.Location = new System.Drawing.Point(8, 20);
        this.label89.Name = "label89";
        this.label89.Size = new System.Drawing.Size(112, 12);
        this.label89.TabIndex = 502;
        this.label89.Text = "Ano/Mês(AAAA-MM)";
        this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.colCodigo.DataPropertyName = "codigo";
        this.colCodigo.Frozen = true;
        this.colCodigo.HeaderText = "Código";
        this.colCodigo.Name = "colCodigo";
        this.colCodigo.ReadOnly = true;
        this.colCodigo.Width = 74;

        this.colDescricao.DataPropertyName = "produto";
        this.colDescricao.Frozen = true;
        this.colDescricao.HeaderText = "Descrição";
        this.colDescricao.Name = "colDescricao";
        this.colDescricao.ReadOnly = true;
        this.colDescricao.Width = 150;

        this.cst_csosn.DataPropertyName = "cst";
        this.cst_csosn.Frozen = true;
        this.cst_csosn.HeaderText = "CST/CSOSN";
        this.cst_csosn.Name = "cst_csosn";
        this.cst_csosn.ReadOnly = true;
 
        this.vBCUFDest.DataPropertyName = "vBCUFDest";
        dataGridViewCellStyle99.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle99.Format = "N2";
        this.vBCUFDest.DefaultCellStyle = dataGridViewCellStyle99;
        this.vBCUFDest.HeaderText = "BC ICMS UF Dest";
        this.vBCUFDest.Name = "vBCUFDest";
        this.vBCUFDest.Width = 120;
         
        this.vBCFCPUFDest.DataPropertyName = "vBCFCPUFDest";
        dataGridViewCellStyle100.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle100.Format = "N2";
        dataGridViewCellStyle100.NullValue = null;
        this.vBCFCPUFDest.DefaultCellStyle = dataGridViewCellStyle100;
        this.vBCFCPUFDest.HeaderText = "BC FCP UF Dest";
        this.vBCFCPUFDest.Name = "vBCFCPUFDest";
        this.vBCFCPUFDest.Width = 130;
         
        this.pFCPUFDest.DataPropertyName = "pFCPUFDest";
        dataGridViewCellStyle101.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle101.Format = "N4";
        this.pFCPUFDest.DefaultCellStyle = dataGridViewCellStyle101;
        this.pFCPUFDest.HeaderText = "% FCP UF Dest";
        this.pFCPUFDest.Name = "pFCPUFDest";
        this.pFCPUFDest.Width = 150;
         
        this.pICMSUFDest.DataPropertyName = "pICMSUFDest";
        dataGridViewCellStyle102.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle102.Format = "N4";
        this.pICMSUFDest.DefaultCellStyle = dataGridViewCellStyle102;
        this.pICMSUFDest.HeaderText = "% Interno UF Dest";
        this.pICMSUFDest.Name = "pICMSUFDest";
        this.pICMSUFDest.Width = 150;
         
        this.pICMSInter.DataPropertyName = "pICMSInter";
        dataGridViewCellStyle103.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle103.Format = "N4";
        this.pICMSInter.DefaultCellStyle = dataGridViewCellStyle103;
        this.pICMSInter.HeaderText = "% ICMS Interestadual";
        this.pICMSInter.Name = "pICMSInter";
        this.pICMSInter.Width = 150;

        this.pICMSInterPart.DataPropertyName = "pICMSInterPart";
        dataGridViewCellStyle104.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle104.Format = "N4";
        this.pICMSInterPart.DefaultCellStyle = dataGridViewCellStyle104;
        this.pICMSInterPart.HeaderText = "% Prov. ICMS Inter";
        this.pICMSInterPart.Name = "pICMSInterPart";
        this.pICMSInterPart.Width = 150;
         
        this.vFCPUFDest.DataPropertyName = "vFCPUFDest";
        dataGridViewCellStyle105.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle105.Format = "N2";
        this.vFCPUFDest.DefaultCellStyle = dataGridViewCellStyle105;
        this.vFCPUFDest.HeaderText = "Valor FCP";
        this.vFCPUFDest.Name = "vFCPUFDest";
        this.vFCPUFDest.Width = 150;
         
        this.vICMSUFDest.DataPropertyName = "vICMSUFDest";
        dataGridViewCellStyle106.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle106.Format = "N2";
        this.vICMSUFDest.DefaultCellStyle = dataGridViewCellStyle106;
        this.vICMSUFDest.HeaderText = "Val ICMS Inter UF Dest";
        this.vICMSUFDest.Name = "vICMSUFDest";
        this.vICMSUFDest.Width = 150;
         
        this.vICMSUFRemet.DataPropertyName = "vICMSUFRemet";
        dataGridViewCellStyle107.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle107.Format = "N2";
        this.vICMSUFRemet.DefaultCellStyle = dataGridViewCellStyle107;
        this.vICMSUFRemet.HeaderText = "Valor ICMS Inter UF Rem";
        this.vICMSUFRemet.Name = "vICMSUFRemet";
        this.vICMSUFRemet.Width = 160;
         
        this.vBCFCP.DataPropertyName = "vBCFCP";
        dataGridViewCellStyle108.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle108.Format = "N2";
        dataGridViewCellStyle108.NullValue = null;
        this.vBCFCP.DefaultCellStyle = dataGridViewCellStyle108;
        this.vBCFCP.HeaderText = "BC FCP ICMS";
        this.vBCFCP.Name = "vBCFCP";
         
        this.pFCP.DataPropertyName = "pFCP";
        dataGridViewCellStyle109.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle109.Format = "N4";
        dataGridViewCellStyle109.NullValue = null;
        this.pFCP.DefaultCellStyle = dataGridViewCellStyle109;
        this.pFCP.HeaderText = "% FCP ICMS";
        this.pFCP.Name = "pFCP";
         
        this.vFCP.DataPropertyName = "vFCP";
        dataGridViewCellStyle110.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle110.Format = "N2";
        dataGridViewCellStyle110.NullValue = null;
        this.vFCP.DefaultCellStyle = dataGridViewCellStyle110;
        this.vFCP.HeaderText = "Val FCP ICMS";
        this.vFCP.Name = "vFCP";

        this.vBCFCPST.DataPropertyName = "vBCFCPST";
        dataGridViewCellStyle111.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle111.Format = "N2";
        dataGridViewCellStyle111.NullValue = null;
        this.vBCFCPST.DefaultCellStyle = dataGridViewCellStyle111;
        this.vBCFCPST.HeaderText = "Base ST Retido";
        this.vBCFCPST.Name = "vBCFCPST";
         
        this.pFCPST.DataPropertyName = "pFCPST";
        dataGridViewCellStyle112.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle112.Format = "N4";
        dataGridViewCellStyle112.NullValue = null;
        this.pFCPST.DefaultCellStyle = dataGridViewCellStyle112;
        this.pFCPST.HeaderText = "% FCP Retido ST";
        this.pFCPST.Name = "pFCPST";
         
        this.vFCPST.DataPropertyName = "vFCPST";
        dataGridViewCellStyle113.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle113.Format = "N2";
        dataGridViewCellStyle113.NullValue = null;
        this.vFCPST.DefaultCellStyle = dataGridViewCellStyle113;
        this.vFCPST.HeaderText = "Val FCP Ret. ST";
        this.vFCPST.Name = "vFCPST";

        this.vBCFCPSTRet.DataPropertyName = "vBCFCPSTRet";
        dataGridViewCellStyle114.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle114.Format = "N2";
        dataGridViewCellStyle114.NullValue = null;
        this.vBCFCPSTRet.DefaultCellStyle = dataGridViewCellStyle114;
        this.vBCFCPSTRet.HeaderText = "Base FCP Ret Ant ST";
        this.vBCFCPSTRet.Name = "vBCFCPSTRet";
        this.vBCFCPSTRet.Width = 150;
         
        this.pFCPSTRet.DataPropertyName = "pFCPSTRet";
        dataGridViewCellStyle115.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle115.Format = "N4";
        dataGridViewCellStyle115.NullValue = null;
        this.pFCPSTRet.DefaultCellStyle = dataGridViewCellStyle115;
        this.pFCPSTRet.HeaderText = "% FCP Ret Ant ST";
        this.pFCPSTRet.Name = "pFCPSTRet";
        this.pFCPSTRet.Width = 130;
         
        this.vFCPSTRet.DataPropertyName = "vFCPSTRet";
        dataGridViewCellStyle116.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle116.Format = "N2";
        dataGridViewCellStyle116.NullValue = null;
        this.vFCPSTRet.DefaultCellStyle = dataGridViewCellStyle116;
        this.vFCPSTRet.HeaderText = "Val FCP Ret Ant. ST";
        this.vFCPSTRet.Name = "vFCPSTRet";
        this.vFCPSTRet.Width = 150;
         
        this.icms_venda.DataPropertyName = "icms_venda";
        dataGridViewCellStyle117.Format = "N2";
        dataGridViewCellStyle117.NullValue = null;
        this.icms_venda.DefaultCellStyle = dataGridViewCellStyle117;
        this.icms_venda.HeaderText = "ICMS Venda";
        this.icms_venda.Name = "icms_venda";
        this.icms_venda.Visible = false;

        this.pst.DataPropertyName = "pst";
        dataGridViewCellStyle118.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle118.Format = "N4";
        dataGridViewCellStyle118.NullValue = null;
        this.pst.DefaultCellStyle = dataGridViewCellStyle118;
        this.pst.HeaderText = "Alíq Sup Cons Final";
        this.pst.Name = "pst";
         
        this.infAdProd.DataPropertyName = "infAdProd";
        this.infAdProd.HeaderText = "Dados";
        this.infAdProd.Name = "infAdProd";

        this.pRedBCEfet.DataPropertyName = "pRedBCEfet";
        dataGridViewCellStyle119.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle119.Format = "N2";
        dataGridViewCellStyle119.NullValue = null;
        this.pRedBCEfet.DefaultCellStyle = dataGridViewCellStyle119;
        this.pRedBCEfet.HeaderText = "% RedBCEfet";
        this.pRedBCEfet.Name = "pRedBCEfet";
         
        this.vBCEfet.DataPropertyName = "vBCEfet";
        dataGridViewCellStyle120.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle120.Format = "N4";
        this.vBCEfet.DefaultCellStyle = dataGridViewCellStyle120;
        this.vBCEfet.HeaderText = "Valor BCEfet";
        this.vBCEfet.Name = "vBCEfet";
         
        this.pICMSEfet.DataPropertyName = "pICMSEfet";
        dataGridViewCellStyle121.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle121.Format = "N2";
        dataGridViewCellStyle121.NullValue = null;
        this.pICMSEfet.DefaultCellStyle = dataGridViewCellStyle121;
        this.pICMSEfet.HeaderText = "% ICMSEfet";
        this.pICMSEfet.Name = "pICMSEfet";
         
        this.vICMSEfet.DataPropertyName = "vICMSEfet";
        dataGridViewCellStyle122.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle122.Format = "N4";
        this.vICMSEfet.DefaultCellStyle = dataGridViewCellStyle122;
        this.vICMSEfet.HeaderText = "Valor ICMSEfet";
        this.vICMSEfet.Name = "vICMSEfet";
         
        this.vBCSTRet.DataPropertyName = "vBCSTRet";
        dataGridViewCellStyle123.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle123.Format = "N2";
        dataGridViewCellStyle123.NullValue = null;
        this.vBCSTRet.DefaultCellStyle = dataGridViewCellStyle123;
        this.vBCSTRet.HeaderText = "BC ST Retido";
        this.vBCSTRet.Name = "vBCSTRet";
         
        this.vICMSSubstituto.DataPropertyName = "vICMSSubstituto";
        dataGridViewCellStyle124.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle124.Format = "N2";
        dataGridViewCellStyle124.NullValue = null;
        this.vICMSSubstituto.DefaultCellStyle = dataGridViewCellStyle124;
        this.vICMSSubstituto.HeaderText = "Valor ICMS Substituto";
        this.vICMSSubstituto.Name = "vICMSSubstituto";
         
        this.vICMSSTRet.DataPropertyName = "vICMSSTRet";
        dataGridViewCellStyle125.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle125.Format = "N2";
        dataGridViewCellStyle125.NullValue = null;
        this.vICMSSTRet.DefaultCellStyle = dataGridViewCellStyle125;
        this.vICMSSTRet.HeaderText = "Vl ICMS ST Ret";
        this.vICMSSTRet.Name = "vICMSSTRet";
         
        this.vICMSSTDeson.DataPropertyName = "vICMSSTDeson";
        dataGridViewCellStyle126.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle126.Format = "N2";
        dataGridViewCellStyle126.NullValue = null;
        this.vICMSSTDeson.DefaultCellStyle = dataGridViewCellStyle126;
        this.vICMSSTDeson.HeaderText = "Val ICMS ST Des";
        this.vICMSSTDeson.Name = "vICMSSTDeson";
         
        this.motDesICMSST.DataPropertyName = "motDesICMSST";
        this.motDesICMSST.HeaderText = "Mot Des ICMS ST";
        this.motDesICMSST.Name = "motDesICMSST";
        this.motDesICMSST.ReadOnly = true;
         
        this.pFCPDif.DataPropertyName = "pFCPDif";
        dataGridViewCellStyle127.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle127.Format = "N2";
        dataGridViewCellStyle127.NullValue = null;
        this.pFCPDif.DefaultCellStyle = dataGridViewCellStyle127;
        this.pFCPDif.HeaderText = "% FCP Diferimento";
        this.pFCPDif.Name = "pFCPDif";

        this.vFCPDif.DataPropertyName = "vFCPDif";
    }
}
}
