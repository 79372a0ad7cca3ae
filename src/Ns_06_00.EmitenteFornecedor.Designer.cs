using System;
using System.Windows.Forms;
using Meus_Controles;
namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
        /// <summary>
        /// Lays out panels and tabs; gridEspServ shows only its listed columns from bsEspProd.
        /// </summary>
        private void InitializeComponentPart9()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_06_00));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // lblUFIntermed
            // 
            this.lblUFIntermed.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUFIntermed.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUFIntermed.Location = new System.Drawing.Point(814, 80);
            this.lblUFIntermed.Name = "lblUFIntermed";
            this.lblUFIntermed.Size = new System.Drawing.Size(25, 12);
            this.lblUFIntermed.TabIndex = 381;
            this.lblUFIntermed.Text = "UF";
            this.lblUFIntermed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCidadeIntermed
            // 
            this.lblCidadeIntermed.BackColor = System.Drawing.Color.Transparent;
            this.lblCidadeIntermed.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCidadeIntermed.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCidadeIntermed.Location = new System.Drawing.Point(602, 80);
            this.lblCidadeIntermed.Name = "lblCidadeIntermed";
            this.lblCidadeIntermed.Size = new System.Drawing.Size(204, 12);
            this.lblCidadeIntermed.TabIndex = 375;
            this.lblCidadeIntermed.Text = "CIDADE DO EMITENTE";
            this.lblCidadeIntermed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEnderecoIntermed
            // 
            this.lblEnderecoIntermed.BackColor = System.Drawing.Color.Transparent;
            this.lblEnderecoIntermed.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnderecoIntermed.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblEnderecoIntermed.Location = new System.Drawing.Point(87, 80);
            this.lblEnderecoIntermed.Name = "lblEnderecoIntermed";
            this.lblEnderecoIntermed.Size = new System.Drawing.Size(132, 12);
            this.lblEnderecoIntermed.TabIndex = 373;
            this.lblEnderecoIntermed.Text = "ENDEREÇO DO EMITENTE";
            this.lblEnderecoIntermed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.BackColor = System.Drawing.Color.Transparent;
            this.label102.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label102.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label102.Location = new System.Drawing.Point(476, 63);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(51, 13);
            this.label102.TabIndex = 383;
            this.label102.Text = "Bairro:";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.BackColor = System.Drawing.Color.Transparent;
            this.label103.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label103.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label103.Location = new System.Drawing.Point(312, 26);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(93, 13);
            this.label103.TabIndex = 382;
            this.label103.Text = "Razão Social:";
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.BackColor = System.Drawing.Color.Transparent;
            this.label104.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label104.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label104.Location = new System.Drawing.Point(811, 63);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(28, 13);
            this.label104.TabIndex = 380;
            this.label104.Text = "UF:";
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.BackColor = System.Drawing.Color.Transparent;
            this.label105.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label105.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label105.Location = new System.Drawing.Point(151, 26);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(27, 13);
            this.label105.TabIndex = 378;
            this.label105.Text = "I.M";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.BackColor = System.Drawing.Color.Transparent;
            this.label106.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label106.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label106.Location = new System.Drawing.Point(6, 26);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(70, 13);
            this.label106.TabIndex = 376;
            this.label106.Text = "CNPJ/CPF";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.BackColor = System.Drawing.Color.Transparent;
            this.label107.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label107.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label107.Location = new System.Drawing.Point(602, 63);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(55, 13);
            this.label107.TabIndex = 374;
            this.label107.Text = "Cidade:";
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.BackColor = System.Drawing.Color.Transparent;
            this.label108.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label108.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label108.Location = new System.Drawing.Point(87, 63);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(72, 13);
            this.label108.TabIndex = 372;
            this.label108.Text = "Endereço:";
            // 
            // tabFornecedor
            // 
            this.tabFornecedor.Controls.Add(this.txtCaepfFornec);
            this.tabFornecedor.Controls.Add(this.lblCaepfFornecedor);
            this.tabFornecedor.Controls.Add(this.cbNaoNifFornec);
            this.tabFornecedor.Controls.Add(this.lblNaoNifFornecedor);
            this.tabFornecedor.Controls.Add(this.txtNifFornec);
            this.tabFornecedor.Controls.Add(this.lblNifFornecedor);
            this.tabFornecedor.Controls.Add(this.lblComplFornecedor);
            this.tabFornecedor.Controls.Add(this.label127);
            this.tabFornecedor.Controls.Add(this.lblNumImovFornec);
            this.tabFornecedor.Controls.Add(this.label129);
            this.tabFornecedor.Controls.Add(this.lblCepFornecedor);
            this.tabFornecedor.Controls.Add(this.label131);
            this.tabFornecedor.Controls.Add(this.lblBairroFornecedor);
            this.tabFornecedor.Controls.Add(this.lblUfFornecedor);
            this.tabFornecedor.Controls.Add(this.lblCidadeFornecedor);
            this.tabFornecedor.Controls.Add(this.lblEnderecoFornecedor);
            this.tabFornecedor.Controls.Add(this.label136);
            this.tabFornecedor.Controls.Add(this.label137);
            this.tabFornecedor.Controls.Add(this.label138);
            this.tabFornecedor.Controls.Add(this.label139);
            this.tabFornecedor.Controls.Add(this.lblImFornecedor);
            this.tabFornecedor.Controls.Add(this.lblCNPJFornecedor);
            this.tabFornecedor.Controls.Add(this.lblRazaoFornecedor);
            this.tabFornecedor.Controls.Add(this.label123);
            this.tabFornecedor.Controls.Add(this.label124);
            this.tabFornecedor.Controls.Add(this.label125);
            this.tabFornecedor.Controls.Add(this.pnTopoDadosFornecedor);
            this.tabFornecedor.Location = new System.Drawing.Point(4, 22);
            this.tabFornecedor.Name = "tabFornecedor";
            this.tabFornecedor.Padding = new System.Windows.Forms.Padding(3);
            this.tabFornecedor.Size = new System.Drawing.Size(853, 174);
            this.tabFornecedor.TabIndex = 2;
            this.tabFornecedor.Text = "Fornecedor";
            this.tabFornecedor.UseVisualStyleBackColor = true;
            // 
            // lblCaepfFornecedor
            // 
            this.lblCaepfFornecedor.AutoSize = true;
            this.lblCaepfFornecedor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaepfFornecedor.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblCaepfFornecedor.Location = new System.Drawing.Point(513, 118);
            this.lblCaepfFornecedor.Name = "lblCaepfFornecedor";
            this.lblCaepfFornecedor.Size = new System.Drawing.Size(48, 13);
            this.lblCaepfFornecedor.TabIndex = 380;
            this.lblCaepfFornecedor.Text = "CAEPF";
            // 
            // cbNaoNifFornec
            // 
            this.cbNaoNifFornec.BackColor = System.Drawing.Color.Gainsboro;
            this.cbNaoNifFornec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNaoNifFornec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbNaoNifFornec.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNaoNifFornec.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbNaoNifFornec.FormattingEnabled = true;
            this.cbNaoNifFornec.Items.AddRange(new object[] {
            "0 - Não informado na nota de origem",
            "1 - Dispensado do NIF",
            "2 - Não exigência do NIF"});
            this.cbNaoNifFornec.Location = new System.Drawing.Point(700, 136);
            this.cbNaoNifFornec.Name = "cbNaoNifFornec";
            this.cbNaoNifFornec.Size = new System.Drawing.Size(147, 20);
            this.cbNaoNifFornec.TabIndex = 379;
            // 
            // lblNaoNifFornecedor
            // 
            this.lblNaoNifFornecedor.AutoSize = true;
            this.lblNaoNifFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblNaoNifFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNaoNifFornecedor.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNaoNifFornecedor.Location = new System.Drawing.Point(700, 120);
            this.lblNaoNifFornecedor.Name = "lblNaoNifFornecedor";
            this.lblNaoNifFornecedor.Size = new System.Drawing.Size(45, 12);
            this.lblNaoNifFornecedor.TabIndex = 378;
            this.lblNaoNifFornecedor.Text = "Não NIF";
            // 
            // lblNifFornecedor
            // 
            this.lblNifFornecedor.AutoSize = true;
            this.lblNifFornecedor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNifFornecedor.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNifFornecedor.Location = new System.Drawing.Point(615, 118);
            this.lblNifFornecedor.Name = "lblNifFornecedor";
            this.lblNifFornecedor.Size = new System.Drawing.Size(30, 13);
            this.lblNifFornecedor.TabIndex = 376;
            this.lblNifFornecedor.Text = "NIF";
            this.lblNifFornecedor.Click += new System.EventHandler(this.label140_Click);
            // 
            // lblComplFornecedor
            // 
            this.lblComplFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblComplFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComplFornecedor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblComplFornecedor.Location = new System.Drawing.Point(337, 90);
            this.lblComplFornecedor.Name = "lblComplFornecedor";
            this.lblComplFornecedor.Size = new System.Drawing.Size(137, 12);
            this.lblComplFornecedor.TabIndex = 375;
            this.lblComplFornecedor.Text = "Complemento DO EMITENTE";
            this.lblComplFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.BackColor = System.Drawing.Color.Transparent;
            this.label127.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label127.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label127.Location = new System.Drawing.Point(337, 73);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(96, 13);
            this.label127.TabIndex = 374;
            this.label127.Text = "Complemento";
            // 
            // lblNumImovFornec
            // 
            this.lblNumImovFornec.BackColor = System.Drawing.Color.Transparent;
            this.lblNumImovFornec.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumImovFornec.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblNumImovFornec.Location = new System.Drawing.Point(249, 90);
            this.lblNumImovFornec.Name = "lblNumImovFornec";
            this.lblNumImovFornec.Size = new System.Drawing.Size(73, 12);
            this.lblNumImovFornec.TabIndex = 373;
            this.lblNumImovFornec.Text = "Número DO EMITENTE";
            this.lblNumImovFornec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.BackColor = System.Drawing.Color.Transparent;
            this.label129.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label129.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label129.Location = new System.Drawing.Point(249, 73);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(73, 13);
            this.label129.TabIndex = 372;
            this.label129.Text = "Nº Imóvel";
            // 
            // lblCepFornecedor
            // 
            this.lblCepFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblCepFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCepFornecedor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCepFornecedor.Location = new System.Drawing.Point(10, 90);
            this.lblCepFornecedor.Name = "lblCepFornecedor";
            this.lblCepFornecedor.Size = new System.Drawing.Size(70, 12);
            this.lblCepFornecedor.TabIndex = 371;
            this.lblCepFornecedor.Text = "CEP";
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.BackColor = System.Drawing.Color.Transparent;
            this.label131.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label131.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label131.Location = new System.Drawing.Point(10, 73);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(31, 13);
            this.label131.TabIndex = 370;
            this.label131.Text = "CEP";
            // 
            // lblBairroFornecedor
            // 
            this.lblBairroFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblBairroFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBairroFornecedor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblBairroFornecedor.Location = new System.Drawing.Point(481, 90);
            this.lblBairroFornecedor.Name = "lblBairroFornecedor";
            this.lblBairroFornecedor.Size = new System.Drawing.Size(114, 12);
            this.lblBairroFornecedor.TabIndex = 369;
            this.lblBairroFornecedor.Text = "Bairro DO FORNECEDOR";
            this.lblBairroFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUfFornecedor
            // 
            this.lblUfFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblUfFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUfFornecedor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUfFornecedor.Location = new System.Drawing.Point(810, 90);
            this.lblUfFornecedor.Name = "lblUfFornecedor";
            this.lblUfFornecedor.Size = new System.Drawing.Size(25, 12);
            this.lblUfFornecedor.TabIndex = 367;
            this.lblUfFornecedor.Text = "UF";
            this.lblUfFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCidadeFornecedor
            // 
            this.lblCidadeFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblCidadeFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCidadeFornecedor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCidadeFornecedor.Location = new System.Drawing.Point(606, 90);
            this.lblCidadeFornecedor.Name = "lblCidadeFornecedor";
            this.lblCidadeFornecedor.Size = new System.Drawing.Size(204, 12);
            this.lblCidadeFornecedor.TabIndex = 365;
            this.lblCidadeFornecedor.Text = "CIDADE DO FORNECEDOR";
            this.lblCidadeFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEnderecoFornecedor
            // 
            this.lblEnderecoFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblEnderecoFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnderecoFornecedor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblEnderecoFornecedor.Location = new System.Drawing.Point(76, 90);
            this.lblEnderecoFornecedor.Name = "lblEnderecoFornecedor";
            this.lblEnderecoFornecedor.Size = new System.Drawing.Size(174, 12);
            this.lblEnderecoFornecedor.TabIndex = 363;
            this.lblEnderecoFornecedor.Text = "ENDEREÇO DO FORNECEDOR";
            this.lblEnderecoFornecedor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.BackColor = System.Drawing.Color.Transparent;
            this.label136.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label136.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label136.Location = new System.Drawing.Point(480, 73);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(51, 13);
            this.label136.TabIndex = 368;
            this.label136.Text = "Bairro:";
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.BackColor = System.Drawing.Color.Transparent;
            this.label137.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label137.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label137.Location = new System.Drawing.Point(807, 73);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(28, 13);
            this.label137.TabIndex = 366;
            this.label137.Text = "UF:";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.BackColor = System.Drawing.Color.Transparent;
            this.label138.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label138.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label138.Location = new System.Drawing.Point(606, 73);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(55, 13);
            this.label138.TabIndex = 364;
            this.label138.Text = "Cidade:";
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.BackColor = System.Drawing.Color.Transparent;
            this.label139.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label139.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label139.Location = new System.Drawing.Point(91, 73);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(72, 13);
            this.label139.TabIndex = 362;
            this.label139.Text = "Endereço:";
            // 
            // lblImFornecedor
            // 
            this.lblImFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblImFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImFornecedor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImFornecedor.Location = new System.Drawing.Point(592, 47);
            this.lblImFornecedor.Name = "lblImFornecedor";
            this.lblImFornecedor.Size = new System.Drawing.Size(151, 15);
            this.lblImFornecedor.TabIndex = 358;
            this.lblImFornecedor.Text = "I.M DO FORNECEDOR";
            // 
            // lblCNPJFornecedor
            // 
            this.lblCNPJFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblCNPJFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNPJFornecedor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCNPJFornecedor.Location = new System.Drawing.Point(4, 50);
            this.lblCNPJFornecedor.Name = "lblCNPJFornecedor";
            this.lblCNPJFornecedor.Size = new System.Drawing.Size(132, 15);
            this.lblCNPJFornecedor.TabIndex = 356;
            this.lblCNPJFornecedor.Text = "CNPJ/CPF DO FORNECEDOR";
            // 
            // lblRazaoFornecedor
            // 
            this.lblRazaoFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblRazaoFornecedor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRazaoFornecedor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRazaoFornecedor.Location = new System.Drawing.Point(141, 47);
            this.lblRazaoFornecedor.Name = "lblRazaoFornecedor";
            this.lblRazaoFornecedor.Size = new System.Drawing.Size(399, 15);
            this.lblRazaoFornecedor.TabIndex = 354;
            this.lblRazaoFornecedor.Text = "NOME DO FORNECEDOR";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.BackColor = System.Drawing.Color.Transparent;
            this.label123.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label123.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label123.Location = new System.Drawing.Point(141, 31);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(93, 13);
            this.label123.TabIndex = 359;
            this.label123.Text = "Razão Social:";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.BackColor = System.Drawing.Color.Transparent;
            this.label124.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label124.Location = new System.Drawing.Point(592, 31);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(27, 13);
            this.label124.TabIndex = 357;
            this.label124.Text = "I.M";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.BackColor = System.Drawing.Color.Transparent;
            this.label125.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label125.Location = new System.Drawing.Point(4, 34);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(70, 13);
            this.label125.TabIndex = 355;
            this.label125.Text = "CNPJ/CPF";
            // 
            // pnTopoDadosFornecedor
            // 
            this.pnTopoDadosFornecedor.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoDadosFornecedor.Controls.Add(this.botaoGrad21);
            this.pnTopoDadosFornecedor.Controls.Add(this.lblDadosFornecedor);
            this.pnTopoDadosFornecedor.Controls.Add(this.label118);
            this.pnTopoDadosFornecedor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoDadosFornecedor.Location = new System.Drawing.Point(3, 3);
            this.pnTopoDadosFornecedor.Name = "pnTopoDadosFornecedor";
            this.pnTopoDadosFornecedor.Size = new System.Drawing.Size(847, 25);
            this.pnTopoDadosFornecedor.TabIndex = 342;
            // 
            // lblDadosFornecedor
            // 
            this.lblDadosFornecedor.AutoSize = true;
            this.lblDadosFornecedor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDadosFornecedor.ForeColor = System.Drawing.Color.White;
            this.lblDadosFornecedor.Location = new System.Drawing.Point(35, 6);
            this.lblDadosFornecedor.Name = "lblDadosFornecedor";
            this.lblDadosFornecedor.Size = new System.Drawing.Size(146, 13);
            this.lblDadosFornecedor.TabIndex = 2;
            this.lblDadosFornecedor.Text = "Dados do Fornecedor";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label118.ForeColor = System.Drawing.Color.White;
            this.label118.Location = new System.Drawing.Point(6, 3);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(0, 13);
            this.label118.TabIndex = 1;
            // 
            // pnEmitente
            // 
            this.pnEmitente.BackColor = System.Drawing.Color.Gainsboro;
            this.pnEmitente.Controls.Add(this.txtCaepfPrestador);
            this.pnEmitente.Controls.Add(this.label133);
            this.pnEmitente.Controls.Add(this.txtNIFPrestador);
            this.pnEmitente.Controls.Add(this.cbNaoNifPrestador);
            this.pnEmitente.Controls.Add(this.label134);
            this.pnEmitente.Controls.Add(this.label135);
            this.pnEmitente.Controls.Add(this.lblComplementoEmitente);
            this.pnEmitente.Controls.Add(this.label48);
            this.pnEmitente.Controls.Add(this.lblNumeroEmitente);
            this.pnEmitente.Controls.Add(this.label44);
            this.pnEmitente.Controls.Add(this.lblIEEmitente);
            this.pnEmitente.Controls.Add(this.lblCNPJEmitente);
            this.pnEmitente.Controls.Add(this.lblRazaoEmitente);
            this.pnEmitente.Controls.Add(this.lblCEPEmitente);
            this.pnEmitente.Controls.Add(this.label28);
            this.pnEmitente.Controls.Add(this.lblBairroEmitente);
            this.pnEmitente.Controls.Add(this.lblUFEmitente);
            this.pnEmitente.Controls.Add(this.lblCidadeEmitente);
            this.pnEmitente.Controls.Add(this.lblEnderecoEmitente);
            this.pnEmitente.Controls.Add(this.label14);
            this.pnEmitente.Controls.Add(this.label12);
            this.pnEmitente.Controls.Add(this.label21);
            this.pnEmitente.Controls.Add(this.label10);
            this.pnEmitente.Controls.Add(this.label_);
            this.pnEmitente.Controls.Add(this.label11);
            this.pnEmitente.Controls.Add(this.label50);
            this.pnEmitente.Controls.Add(this.pnTopoEmitente);
            this.pnEmitente.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnEmitente.Location = new System.Drawing.Point(3, 3);
            this.pnEmitente.Name = "pnEmitente";
            this.pnEmitente.Size = new System.Drawing.Size(861, 103);
            this.pnEmitente.TabIndex = 3;
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label133.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label133.Location = new System.Drawing.Point(10, 100);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(38, 12);
            this.label133.TabIndex = 388;
            this.label133.Text = "CAEPF";
            // 
            // cbNaoNifPrestador
            // 
            this.cbNaoNifPrestador.BackColor = System.Drawing.Color.Gainsboro;
            this.cbNaoNifPrestador.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNaoNifPrestador.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbNaoNifPrestador.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNaoNifPrestador.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbNaoNifPrestador.FormattingEnabled = true;
            this.cbNaoNifPrestador.Items.AddRange(new object[] {
            "0 - Não informado na nota de origem",
            "1 - Dispensado do NIF",
            "2 - Não exigência do NIF"});
            this.cbNaoNifPrestador.Location = new System.Drawing.Point(205, 116);
            this.cbNaoNifPrestador.Name = "cbNaoNifPrestador";
            this.cbNaoNifPrestador.Size = new System.Drawing.Size(147, 20);
            this.cbNaoNifPrestador.TabIndex = 387;
            this.cbNaoNifPrestador.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.BackColor = System.Drawing.Color.Transparent;
            this.label134.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label134.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label134.Location = new System.Drawing.Point(205, 100);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(45, 12);
            this.label134.TabIndex = 386;
            this.label134.Text = "Não NIF";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label135.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label135.Location = new System.Drawing.Point(118, 100);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(23, 12);
            this.label135.TabIndex = 384;
            this.label135.Text = "NIF";
            // 
            // lblComplementoEmitente
            // 
            this.lblComplementoEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblComplementoEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComplementoEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblComplementoEmitente.Location = new System.Drawing.Point(326, 82);
            this.lblComplementoEmitente.Name = "lblComplementoEmitente";
            this.lblComplementoEmitente.Size = new System.Drawing.Size(137, 12);
            this.lblComplementoEmitente.TabIndex = 53;
            this.lblComplementoEmitente.Text = "Complemento DO EMITENTE";
            this.lblComplementoEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label48.Location = new System.Drawing.Point(326, 65);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(96, 13);
            this.label48.TabIndex = 52;
            this.label48.Text = "Complemento";
            // 
            // lblNumeroEmitente
            // 
            this.lblNumeroEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblNumeroEmitente.Location = new System.Drawing.Point(235, 82);
            this.lblNumeroEmitente.Name = "lblNumeroEmitente";
            this.lblNumeroEmitente.Size = new System.Drawing.Size(73, 12);
            this.lblNumeroEmitente.TabIndex = 51;
            this.lblNumeroEmitente.Text = "Número DO EMITENTE";
            this.lblNumeroEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label44.Location = new System.Drawing.Point(235, 65);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(73, 13);
            this.label44.TabIndex = 50;
            this.label44.Text = "Nº Imóvel";
            // 
            // lblIEEmitente
            // 
            this.lblIEEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblIEEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblIEEmitente.Location = new System.Drawing.Point(153, 44);
            this.lblIEEmitente.Name = "lblIEEmitente";
            this.lblIEEmitente.Size = new System.Drawing.Size(151, 15);
            this.lblIEEmitente.TabIndex = 24;
            this.lblIEEmitente.Text = "I.E DO EMITENTE";
            // 
            // lblCNPJEmitente
            // 
            this.lblCNPJEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblCNPJEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNPJEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCNPJEmitente.Location = new System.Drawing.Point(8, 44);
            this.lblCNPJEmitente.Name = "lblCNPJEmitente";
            this.lblCNPJEmitente.Size = new System.Drawing.Size(132, 15);
            this.lblCNPJEmitente.TabIndex = 22;
            this.lblCNPJEmitente.Text = "CNPJ/CPF DO EMITENTE";
            // 
            // lblRazaoEmitente
            // 
            this.lblRazaoEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblRazaoEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRazaoEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRazaoEmitente.Location = new System.Drawing.Point(314, 44);
            this.lblRazaoEmitente.Name = "lblRazaoEmitente";
            this.lblRazaoEmitente.Size = new System.Drawing.Size(489, 15);
            this.lblRazaoEmitente.TabIndex = 16;
            this.lblRazaoEmitente.Text = "NOME DO EMITENTE";
            // 
            // lblCEPEmitente
            // 
            this.lblCEPEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblCEPEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCEPEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCEPEmitente.Location = new System.Drawing.Point(8, 82);
            this.lblCEPEmitente.Name = "lblCEPEmitente";
            this.lblCEPEmitente.Size = new System.Drawing.Size(70, 12);
            this.lblCEPEmitente.TabIndex = 49;
            this.lblCEPEmitente.Text = "CEP";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label28.Location = new System.Drawing.Point(8, 65);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(31, 13);
            this.label28.TabIndex = 48;
            this.label28.Text = "CEP";
            // 
            // lblBairroEmitente
            // 
            this.lblBairroEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblBairroEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBairroEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblBairroEmitente.Location = new System.Drawing.Point(479, 82);
            this.lblBairroEmitente.Name = "lblBairroEmitente";
            this.lblBairroEmitente.Size = new System.Drawing.Size(114, 12);
            this.lblBairroEmitente.TabIndex = 30;
            this.lblBairroEmitente.Text = "Bairro DO EMITENTE";
            this.lblBairroEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUFEmitente
            // 
            this.lblUFEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblUFEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUFEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUFEmitente.Location = new System.Drawing.Point(816, 82);
            this.lblUFEmitente.Name = "lblUFEmitente";
            this.lblUFEmitente.Size = new System.Drawing.Size(25, 12);
            this.lblUFEmitente.TabIndex = 26;
            this.lblUFEmitente.Text = "UF";
            this.lblUFEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCidadeEmitente
            // 
            this.lblCidadeEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblCidadeEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCidadeEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblCidadeEmitente.Location = new System.Drawing.Point(604, 82);
            this.lblCidadeEmitente.Name = "lblCidadeEmitente";
            this.lblCidadeEmitente.Size = new System.Drawing.Size(204, 12);
            this.lblCidadeEmitente.TabIndex = 20;
            this.lblCidadeEmitente.Text = "CIDADE DO EMITENTE";
            this.lblCidadeEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEnderecoEmitente
            // 
            this.lblEnderecoEmitente.BackColor = System.Drawing.Color.Transparent;
            this.lblEnderecoEmitente.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnderecoEmitente.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblEnderecoEmitente.Location = new System.Drawing.Point(89, 82);
            this.lblEnderecoEmitente.Name = "lblEnderecoEmitente";
            this.lblEnderecoEmitente.Size = new System.Drawing.Size(132, 12);
            this.lblEnderecoEmitente.TabIndex = 18;
            this.lblEnderecoEmitente.Text = "ENDEREÇO DO EMITENTE";
            this.lblEnderecoEmitente.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label14.Location = new System.Drawing.Point(478, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(51, 13);
            this.label14.TabIndex = 29;
            this.label14.Text = "Bairro:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label12.Location = new System.Drawing.Point(314, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(93, 13);
            this.label12.TabIndex = 28;
            this.label12.Text = "Razão Social:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label21.Location = new System.Drawing.Point(813, 65);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(28, 13);
            this.label21.TabIndex = 25;
            this.label21.Text = "UF:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label10.Location = new System.Drawing.Point(153, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.TabIndex = 23;
            this.label10.Text = "I.M";
            // 
            // label_
            // 
            this.label_.AutoSize = true;
            this.label_.BackColor = System.Drawing.Color.Transparent;
            this.label_.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label_.Location = new System.Drawing.Point(8, 28);
            this.label_.Name = "label_";
            this.label_.Size = new System.Drawing.Size(70, 13);
            this.label_.TabIndex = 21;
            this.label_.Text = "CNPJ/CPF";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(604, 65);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Cidade:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label50.Location = new System.Drawing.Point(89, 65);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(72, 13);
            this.label50.TabIndex = 17;
            this.label50.Text = "Endereço:";
            // 
            // pnTopoEmitente
            // 
            this.pnTopoEmitente.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoEmitente.Controls.Add(this.lblDadosEmitente);
            this.pnTopoEmitente.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoEmitente.Location = new System.Drawing.Point(0, 0);
            this.pnTopoEmitente.Name = "pnTopoEmitente";
            this.pnTopoEmitente.Size = new System.Drawing.Size(861, 25);
            this.pnTopoEmitente.TabIndex = 1;
            // 
            // lblDadosEmitente
            // 
            this.lblDadosEmitente.AutoSize = true;
            this.lblDadosEmitente.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDadosEmitente.ForeColor = System.Drawing.Color.White;
            this.lblDadosEmitente.Location = new System.Drawing.Point(3, 6);
            this.lblDadosEmitente.Name = "lblDadosEmitente";
            this.lblDadosEmitente.Size = new System.Drawing.Size(208, 13);
            this.lblDadosEmitente.TabIndex = 0;
            this.lblDadosEmitente.Text = "Dados do Prestador de Serviço";
            // 
            // tabDanfe
            // 
            this.tabDanfe.BackColor = System.Drawing.Color.Gainsboro;
            this.tabDanfe.Controls.Add(this.crPre);
            this.tabDanfe.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tabDanfe.ImageIndex = 4;
            this.tabDanfe.Location = new System.Drawing.Point(4, 25);
            this.tabDanfe.Name = "tabDanfe";
            this.tabDanfe.Size = new System.Drawing.Size(884, 385);
            this.tabDanfe.TabIndex = 3;
            this.tabDanfe.Text = "Pré-NFS-e";
            // 
            // crPre
            // 
            this.crPre.ActiveViewIndex = -1;
            this.crPre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crPre.Cursor = System.Windows.Forms.Cursors.Default;
            this.crPre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crPre.Location = new System.Drawing.Point(0, 0);
            this.crPre.Name = "crPre";
            this.crPre.SelectionFormula = "";
            this.crPre.Size = new System.Drawing.Size(884, 385);
            this.crPre.TabIndex = 4;
            this.crPre.ToolPanelView = CrystalDecisions.Windows.Forms.ToolPanelViewType.None;
            this.crPre.ViewTimeSelectionFormula = "";
            // 
            // tabXML
            // 
            this.tabXML.BackColor = System.Drawing.Color.Gainsboro;
            this.tabXML.Controls.Add(this.wbXML);
            this.tabXML.Controls.Add(this.toolStrip2);
            this.tabXML.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tabXML.ImageIndex = 5;
            this.tabXML.Location = new System.Drawing.Point(4, 25);
            this.tabXML.Name = "tabXML";
            this.tabXML.Size = new System.Drawing.Size(884, 385);
            this.tabXML.TabIndex = 2;
            this.tabXML.Text = "XML";
            // 
            // wbXML
            // 
            this.wbXML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbXML.Location = new System.Drawing.Point(0, 25);
            this.wbXML.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbXML.Name = "wbXML";
            this.wbXML.ScriptErrorsSuppressed = true;
            this.wbXML.Size = new System.Drawing.Size(884, 360);
            this.wbXML.TabIndex = 7;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.DodgerBlue;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbrCopiar,
            this.tbrLocalizar});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(884, 25);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tbrCopiar
            // 
            this.tbrCopiar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrCopiar.ForeColor = System.Drawing.Color.White;
            this.tbrCopiar.Image = ((System.Drawing.Image)(resources.GetObject("tbrCopiar.Image")));
            this.tbrCopiar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrCopiar.Name = "tbrCopiar";
            this.tbrCopiar.Size = new System.Drawing.Size(69, 22);
            this.tbrCopiar.Text = "Copiar";
            this.tbrCopiar.Click += new System.EventHandler(this.tbrCopiar_Click);
            // 
            // tbrLocalizar
            // 
            this.tbrLocalizar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tbrLocalizar.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbrLocalizar.ForeColor = System.Drawing.Color.White;
            this.tbrLocalizar.Image = ((System.Drawing.Image)(resources.GetObject("tbrLocalizar.Image")));
            this.tbrLocalizar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbrLocalizar.Name = "tbrLocalizar";
            this.tbrLocalizar.Size = new System.Drawing.Size(86, 22);
            this.tbrLocalizar.Text = "Localizar";
            this.tbrLocalizar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbrLocalizar.Click += new System.EventHandler(this.tbrLocalizar_Click);
            // 
            // tabMonitoracao
            // 
            this.tabMonitoracao.AutoScroll = true;
            this.tabMonitoracao.BackColor = System.Drawing.Color.Gainsboro;
            this.tabMonitoracao.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tabMonitoracao.ImageIndex = 3;
            this.tabMonitoracao.Location = new System.Drawing.Point(4, 25);
            this.tabMonitoracao.Name = "tabMonitoracao";
            this.tabMonitoracao.Size = new System.Drawing.Size(884, 385);
            this.tabMonitoracao.TabIndex = 4;
            this.tabMonitoracao.Text = "Monitoração";
            this.tabMonitoracao.Visible = false;
            // 
            // tabConfig
            // 
            this.tabConfig.AutoScroll = true;
            this.tabConfig.BackColor = System.Drawing.Color.Gainsboro;
            this.tabConfig.Controls.Add(this.groupBoxCustom5);
            this.tabConfig.Controls.Add(this.groupBoxCustom7);
            this.tabConfig.Controls.Add(this.gpObras);
            this.tabConfig.Controls.Add(this.groupBoxCustom6);
            this.tabConfig.Controls.Add(this.btnSalvaConfig);
            this.tabConfig.Controls.Add(this.groupBoxCustom4);
            this.tabConfig.Controls.Add(this.groupBoxCustom3);
            this.tabConfig.Controls.Add(this.groupBoxCustom2);
            this.tabConfig.Controls.Add(this.groupBoxCustom1);
            this.tabConfig.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tabConfig.ImageIndex = 0;
            this.tabConfig.Location = new System.Drawing.Point(4, 25);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Size = new System.Drawing.Size(884, 385);
            this.tabConfig.TabIndex = 1;
            this.tabConfig.Text = "Configurações";
            this.tabConfig.Visible = false;
            // 
            // groupBoxCustom5
            // 
            this.groupBoxCustom5.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.groupBoxCustom5.BackgroundGradientColor = System.Drawing.Color.Gainsboro;
            this.groupBoxCustom5.BackgroundGradientMode = Meus_Controles.GroupBoxCustom.GroupBoxGradientMode.Horizontal;
            this.groupBoxCustom5.BorderColor = System.Drawing.Color.DodgerBlue;
            this.groupBoxCustom5.BorderThickness = 1F;
            this.groupBoxCustom5.Controls.Add(this.panel2);
            this.groupBoxCustom5.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxCustom5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCustom5.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBoxCustom5.GroupImage = null;
            this.groupBoxCustom5.GroupTitle = "Opções";
            this.groupBoxCustom5.Location = new System.Drawing.Point(611, 86);
            this.groupBoxCustom5.Name = "groupBoxCustom5";
            this.groupBoxCustom5.Padding = new System.Windows.Forms.Padding(27, 20, 27, 20);
            this.groupBoxCustom5.PaintGroupBox = false;
            this.groupBoxCustom5.RoundCorners = 1;
            this.groupBoxCustom5.ShadowColor = System.Drawing.Color.DarkGray;
            this.groupBoxCustom5.ShadowControl = true;
            this.groupBoxCustom5.ShadowThickness = 5;
            this.groupBoxCustom5.Size = new System.Drawing.Size(258, 245);
            this.groupBoxCustom5.TabIndex = 356;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.ckCidadePrest);
            this.panel2.Controls.Add(this.ckNaoGerarFinanceiroPadrao);
            this.panel2.Controls.Add(this.ckImpostoAproximado);
            this.panel2.Controls.Add(this.ckDestacarIss);
            this.panel2.Controls.Add(this.ckRemontarFinanceiro);
            this.panel2.Controls.Add(this.ckImprimeDescValor);
            this.panel2.Controls.Add(this.ckEnviaEmailPref);
            this.panel2.Controls.Add(this.ckFinanceiroEspecifico);
            this.panel2.Controls.Add(this.ckNaoPedido);
            this.panel2.Controls.Add(this.ckDiscUnidQtd);
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(255, 185);
            this.panel2.TabIndex = 364;
            // 
            // ckCidadePrest
            // 
            this.ckCidadePrest.AutoSize = true;
            this.ckCidadePrest.BackColor = System.Drawing.Color.Transparent;
            this.ckCidadePrest.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCidadePrest.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckCidadePrest.Location = new System.Drawing.Point(3, 210);
            this.ckCidadePrest.Name = "ckCidadePrest";
            this.ckCidadePrest.Size = new System.Drawing.Size(202, 16);
            this.ckCidadePrest.TabIndex = 364;
            this.ckCidadePrest.Text = "Presto os serviços na minha cidade";
            this.ckCidadePrest.UseVisualStyleBackColor = false;
            // 
            // ckImpostoAproximado
            // 
            this.ckImpostoAproximado.AutoSize = true;
            this.ckImpostoAproximado.BackColor = System.Drawing.Color.Transparent;
            this.ckImpostoAproximado.Checked = true;
            this.ckImpostoAproximado.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckImpostoAproximado.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckImpostoAproximado.ForeColor = System.Drawing.Color.RoyalBlue;
            this.ckImpostoAproximado.Location = new System.Drawing.Point(3, 188);
            this.ckImpostoAproximado.Name = "ckImpostoAproximado";
            this.ckImpostoAproximado.Size = new System.Drawing.Size(129, 16);
            this.ckImpostoAproximado.TabIndex = 363;
            this.ckImpostoAproximado.Text = "Imposto Aproximado";
            this.ckImpostoAproximado.UseVisualStyleBackColor = false;
            // 
            // groupBoxCustom7
            // 
            this.groupBoxCustom7.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.groupBoxCustom7.BackgroundGradientColor = System.Drawing.Color.White;
            this.groupBoxCustom7.BackgroundGradientMode = Meus_Controles.GroupBoxCustom.GroupBoxGradientMode.Horizontal;
            this.groupBoxCustom7.BorderColor = System.Drawing.Color.DodgerBlue;
            this.groupBoxCustom7.BorderThickness = 1F;
            this.groupBoxCustom7.Controls.Add(this.gridEspServ);
            this.groupBoxCustom7.Controls.Add(this.btnAddEspProd);
            this.groupBoxCustom7.Controls.Add(this.label49);
            this.groupBoxCustom7.CustomGroupBoxColor = System.Drawing.Color.White;
            this.groupBoxCustom7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxCustom7.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBoxCustom7.GroupImage = null;
            this.groupBoxCustom7.GroupTitle = "Especificação dos Serviços";
            this.groupBoxCustom7.Location = new System.Drawing.Point(-1, 688);
            this.groupBoxCustom7.Name = "groupBoxCustom7";
            this.groupBoxCustom7.Padding = new System.Windows.Forms.Padding(27, 20, 27, 20);
            this.groupBoxCustom7.PaintGroupBox = false;
            this.groupBoxCustom7.RoundCorners = 1;
            this.groupBoxCustom7.ShadowColor = System.Drawing.Color.DarkGray;
            this.groupBoxCustom7.ShadowControl = true;
            this.groupBoxCustom7.ShadowThickness = 5;
            this.groupBoxCustom7.Size = new System.Drawing.Size(864, 151);
            this.groupBoxCustom7.TabIndex = 363;
            // 
            // gridEspServ
            // 
            this.gridEspServ.AllowUserToAddRows = false;
            this.gridEspServ.AllowUserToDeleteRows = false;
            this.gridEspServ.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.AliceBlue;
            this.gridEspServ.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.gridEspServ.AutoGenerateColumns = false;
            this.gridEspServ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridEspServ.BackgroundColor = System.Drawing.Color.White;
            this.gridEspServ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridEspServ.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridEspServ.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridEspServ.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEspServ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.gridEspServ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEspServ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codigoDataGridViewTextBoxColumn,
            this.produtoDataGridViewTextBoxColumn,
            this.operadorDataGridViewTextBoxColumn,
            this.impostoDataGridViewTextBoxColumn,
            this.colRemServEsp});
            this.gridEspServ.colunas_decimais = null;
            this.gridEspServ.colunas_numerico = null;
            this.gridEspServ.DataSource = this.bsEspProd;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEspServ.DefaultCellStyle = dataGridViewCellStyle13;
            this.gridEspServ.EnableHeadersVisualStyles = false;
            this.gridEspServ.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridEspServ.Location = new System.Drawing.Point(5, 40);
            this.gridEspServ.Name = "gridEspServ";
            this.gridEspServ.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridEspServ.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEspServ.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.gridEspServ.RowHeadersWidth = 23;
            this.gridEspServ.Size = new System.Drawing.Size(849, 98);
            this.gridEspServ.TabIndex = 238;
            this.gridEspServ.texto_maiusculo = true;
            this.gridEspServ.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridEspServ_CellClick_1);
            // 
            // codigoDataGridViewTextBoxColumn
            // 
            this.codigoDataGridViewTextBoxColumn.DataPropertyName = "codigo";
            this.codigoDataGridViewTextBoxColumn.HeaderText = "Código";
        }
    }
}
