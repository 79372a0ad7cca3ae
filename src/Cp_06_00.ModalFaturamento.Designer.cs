using System.ComponentModel;
using System.Windows.Forms;
using Meus_Controles;
using MessagingToolkit.QRCode.Codec;
using System.Collections.Generic;
using CrystalDecisions.Shared;
using System.Drawing;
using System.Security.Cryptography;
using System.Net.NetworkInformation;


using Mestre;
using nota;

namespace nota
{
    public partial class Cp_06_00 : Form_pai3
    {

        #region Inicialização de grids
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cp_06_00));

            this.gridCarga.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRemover,
         
            this.codunidmedidoDataGridViewTextBoxColumn,
            this.unidmedidaDataGridViewTextBoxColumn,
            this.qtdcargaDataGridViewTextBoxColumn});
            this.gridCarga.colunas_decimais = null;
            this.gridCarga.colunas_numerico = null;
            this.gridCarga.DataSource = this.bsCarga;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridCarga.DefaultCellStyle = dataGridViewCellStyle18;
            this.gridCarga.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridCarga.EnableHeadersVisualStyles = false;
            this.gridCarga.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridCarga.Location = new System.Drawing.Point(0, 0);
            this.gridCarga.Max_de_linhas = 10;
            this.gridCarga.Name = "gridCarga";
            this.gridCarga.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridCarga.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridCarga.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.gridCarga.RowHeadersWidth = 23;
            this.gridCarga.Size = new System.Drawing.Size(702, 114);
            this.gridCarga.TabIndex = 511;
            this.gridCarga.texto_maiusculo = true;
            this.gridCarga.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.gridCarga.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridEntregas_DataError);
            this.gridCarga.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridEditControlShowing);
            // 
            // colRemover
            // 
            this.colRemover.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colRemover.FillWeight = 20F;
            this.colRemover.HeaderText = "";
            this.colRemover.Image = ((System.Drawing.Image)(resources.GetObject("colRemover.Image")));
            this.colRemover.Name = "colRemover";
            this.colRemover.Width = 5;

            this.codunidmedidoDataGridViewTextBoxColumn.DataPropertyName = "cod_unid_medido";
            this.codunidmedidoDataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.codunidmedidoDataGridViewTextBoxColumn.HeaderText = "Cód Unid Med.";
            this.codunidmedidoDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "00-M3",
            "01-KG",
            "02-TON",
            "03-UNIDADE",
            "04-LITROS",
            "05-MMBTU"});
            this.codunidmedidoDataGridViewTextBoxColumn.Name = "codunidmedidoDataGridViewTextBoxColumn";
            this.codunidmedidoDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.codunidmedidoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
       
            this.unidmedidaDataGridViewTextBoxColumn.DataPropertyName = "unid_medida";
            this.unidmedidaDataGridViewTextBoxColumn.FillWeight = 40F;
            this.unidmedidaDataGridViewTextBoxColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.unidmedidaDataGridViewTextBoxColumn.HeaderText = "Tipo Medida";
            this.unidmedidaDataGridViewTextBoxColumn.Items.AddRange(new object[] {
            "00-Cubagem da NF-e",
            "01-Cubagem Aferida pelo Transportador",
            "02-Peso Bruto da NF-e",
            "03-Peso Bruto Aferido pelo Transportador",
            "04-Peso Cubado",
            "05-Peso Base do Cálculo do Frete",
            "06-Peso para uso Operacional",
            "07-Caixas",
            "08-Paletes",
            "09-Sacas",
            "10-Containers",
            "11-Rolos",
            "12-Bombonas",
            "13-Latas",
            "14-Litragem",            
            "15-Milhão de BTU (British Thermal Units)",
            "99-Outros"});
            this.unidmedidaDataGridViewTextBoxColumn.Name = "unidmedidaDataGridViewTextBoxColumn";
            this.unidmedidaDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unidmedidaDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        
            this.qtdcargaDataGridViewTextBoxColumn.DataPropertyName = "qtd_carga";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            dataGridViewCellStyle20.NullValue = "0";
            this.qtdcargaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
            this.qtdcargaDataGridViewTextBoxColumn.FillWeight = 50F;
            this.qtdcargaDataGridViewTextBoxColumn.HeaderText = "Qtde Carga";
            this.qtdcargaDataGridViewTextBoxColumn.MaxInputLength = 16;
            this.qtdcargaDataGridViewTextBoxColumn.Name = "qtdcargaDataGridViewTextBoxColumn";
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label19.Location = new System.Drawing.Point(926, 42);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(77, 12);
            this.label19.TabIndex = 505;
            this.label19.Text = "Valor da Carga";
            this.lblProdPred.AutoSize = true;
            this.lblProdPred.BackColor = System.Drawing.Color.Transparent;
            this.lblProdPred.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProdPred.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblProdPred.Location = new System.Drawing.Point(709, 5);
            this.lblProdPred.Name = "lblProdPred";
            this.lblProdPred.Size = new System.Drawing.Size(118, 12);
            this.lblProdPred.TabIndex = 507;
            this.lblProdPred.Text = "Produto Predominante";
            this.tabICMSDest.Controls.Add(this.txtValICMSCombPobreza);
            this.tabICMSDest.Controls.Add(this.txtAliqInterUF);
            this.tabICMSDest.Controls.Add(this.txtICMSCombPobreza);
            this.tabICMSDest.Controls.Add(this.txtValICMSPartFim);
            this.tabICMSDest.Controls.Add(this.txtPartilhaICMS);
            this.tabICMSDest.Controls.Add(this.txtAliqIntUFFim);
            this.tabICMSDest.Controls.Add(this.txtBCIcmsUfFim);
            this.tabICMSDest.Controls.Add(this.txtValIcmsPartInicio);
            this.tabICMSDest.Controls.Add(this.label51);
            this.tabICMSDest.Controls.Add(this.label50);
            this.tabICMSDest.Controls.Add(this.ckPrestServTransp);
            this.tabICMSDest.Controls.Add(this.label49);
            this.tabICMSDest.Controls.Add(this.label48);
            this.tabICMSDest.Controls.Add(this.label36);
            this.tabICMSDest.Controls.Add(this.label16);
            this.tabICMSDest.Controls.Add(this.label11);
            this.tabICMSDest.Controls.Add(this.label10);
            this.tabICMSDest.ImageIndex = 14;
            this.tabICMSDest.Location = new System.Drawing.Point(4, 26);
            this.tabICMSDest.Name = "tabICMSDest";
            this.tabICMSDest.Padding = new System.Windows.Forms.Padding(3);
            this.tabICMSDest.Size = new System.Drawing.Size(1043, 114);
            this.tabICMSDest.TabIndex = 4;
            this.tabICMSDest.Text = "ICMS de Destino";
            this.tabICMSDest.UseVisualStyleBackColor = true;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label51.Location = new System.Drawing.Point(130, 68);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(125, 12);
            this.label51.TabIndex = 510;
            this.label51.Text = "Val ICMS Comb. Pobreza";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label50.Location = new System.Drawing.Point(130, 29);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(120, 12);
            this.label50.TabIndex = 508;
            this.label50.Text = "% ICMS Comb. Pobreza";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label49.Location = new System.Drawing.Point(499, 68);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(133, 12);
            this.label49.TabIndex = 505;
            this.label49.Text = "Valor ICMS Partilha Início";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label48.Location = new System.Drawing.Point(501, 29);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(123, 12);
            this.label48.TabIndex = 503;
            this.label48.Text = "Valor ICMS Partilha Fim";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label36.Location = new System.Drawing.Point(377, 29);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(90, 12);
            this.label36.TabIndex = 501;
            this.label36.Text = "% Partillha ICMS";
            this.label36.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label16.Location = new System.Drawing.Point(254, 68);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 12);
            this.label16.TabIndex = 499;
            this.label16.Text = "Alíq. Interestadual";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label11.Location = new System.Drawing.Point(255, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 12);
            this.label11.TabIndex = 497;
            this.label11.Text = "Aliq. Interna UF Fim";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label10.Location = new System.Drawing.Point(6, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(117, 12);
            this.label10.TabIndex = 495;
            this.label10.Text = "Base Calc ICMS UF Fim";
            // 
            // pnTopoImpostos
            // 
            this.pnTopoImpostos.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoImpostos.Controls.Add(this.label7);
            this.pnTopoImpostos.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoImpostos.Location = new System.Drawing.Point(0, 0);
            this.pnTopoImpostos.Name = "pnTopoImpostos";
            this.pnTopoImpostos.Size = new System.Drawing.Size(1058, 25);
            this.pnTopoImpostos.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(3, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Outros Dados e Totais";
            // 
            // pnTransportadora
            // 
            this.pnTransportadora.BackColor = System.Drawing.Color.Transparent;
            this.pnTransportadora.Controls.Add(this.tabModal);
            this.pnTransportadora.Controls.Add(this.pnTopoTransportadora);
            this.pnTransportadora.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTransportadora.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnTransportadora.ForeColor = System.Drawing.Color.Navy;
            this.pnTransportadora.Location = new System.Drawing.Point(0, 800);
            this.pnTransportadora.Name = "pnTransportadora";
            this.pnTransportadora.Size = new System.Drawing.Size(1058, 150);
            this.pnTransportadora.TabIndex = 4;
            // 
            // tabModal
            // 
            this.tabModal.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabModal.Controls.Add(this.tabRodoviario);
            this.tabModal.Controls.Add(this.tabAereo);
            this.tabModal.Controls.Add(this.tabAquaviario);
            
            this.tabModal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabModal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabModal.ImageList = this.imageList3;
            this.tabModal.Location = new System.Drawing.Point(0, 25);
            this.tabModal.Name = "tabModal";
            this.tabModal.SelectedIndex = 0;
            this.tabModal.Size = new System.Drawing.Size(1058, 125);
            this.tabModal.TabIndex = 500;
            // 
            // tabRodoviario
            // 
            this.tabRodoviario.Controls.Add(this.pnRodoviario);
            this.tabRodoviario.ImageIndex = 1;
            this.tabRodoviario.Location = new System.Drawing.Point(4, 26);
            this.tabRodoviario.Name = "tabRodoviario";
            this.tabRodoviario.Size = new System.Drawing.Size(1050, 95);
            this.tabRodoviario.TabIndex = 7;
            this.tabRodoviario.Text = "Rodoviário";
            this.tabRodoviario.UseVisualStyleBackColor = true;
            // 
            // pnRodoviario
            // 
            this.pnRodoviario.BackColor = System.Drawing.Color.Gainsboro;
            this.pnRodoviario.Controls.Add(this.txtRNTRC);
            this.pnRodoviario.Controls.Add(this.txtCIOT);
            this.pnRodoviario.Controls.Add(this.cbIndLotação);
            this.pnRodoviario.Controls.Add(this.dtPrevEntrega);
            this.pnRodoviario.Controls.Add(this.label57);
            this.pnRodoviario.Controls.Add(this.label15);
            this.pnRodoviario.Controls.Add(this.label14);
            this.pnRodoviario.Controls.Add(this.label13);
            this.pnRodoviario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRodoviario.Location = new System.Drawing.Point(0, 0);
            this.pnRodoviario.Name = "pnRodoviario";
            this.pnRodoviario.Size = new System.Drawing.Size(1050, 95);
            this.pnRodoviario.TabIndex = 442;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label57.Location = new System.Drawing.Point(434, 13);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(38, 13);
            this.label57.TabIndex = 439;
            this.label57.Text = "CIOT";
            this.label57.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label15.Location = new System.Drawing.Point(317, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 13);
            this.label15.TabIndex = 441;
            this.label15.Text = "Ind. Lotação*";
            this.label15.Visible = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label14.Location = new System.Drawing.Point(179, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(138, 13);
            this.label14.TabIndex = 436;
            this.label14.Text = "Data Prev. Entrega*";
            this.label14.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label13.Location = new System.Drawing.Point(10, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 13);
            this.label13.TabIndex = 435;
            this.label13.Text = "RNTRC*";
            // 
            // tabAereo
            // 
            this.tabAereo.Controls.Add(this.panel11);
            this.tabAereo.ImageIndex = 2;
            this.tabAereo.Location = new System.Drawing.Point(4, 26);
            this.tabAereo.Name = "tabAereo";
            this.tabAereo.Size = new System.Drawing.Size(1050, 95);
            this.tabAereo.TabIndex = 3;
            this.tabAereo.Text = "Aéreo";
            this.tabAereo.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.pnAereo);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1050, 95);
            this.panel11.TabIndex = 460;
            // 
            // pnAereo
            // 
            this.pnAereo.BackColor = System.Drawing.Color.Gainsboro;
            this.pnAereo.Controls.Add(this.txtSiglaAeroporto);
            this.pnAereo.Controls.Add(this.label3);
            this.pnAereo.Controls.Add(this.txtDimensaoAereo);
            this.pnAereo.Controls.Add(this.label90);
            this.pnAereo.Controls.Add(this.txtValTarifaAereo);
            this.pnAereo.Controls.Add(this.cbClasseAereo);
            this.pnAereo.Controls.Add(this.txtMinutaAereo);
            this.pnAereo.Controls.Add(this.dtPrevEntregaAereo);
            this.pnAereo.Controls.Add(this.label81);
            this.pnAereo.Controls.Add(this.label83);
            this.pnAereo.Controls.Add(this.label8);
            this.pnAereo.Controls.Add(this.label82);
            this.pnAereo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAereo.Location = new System.Drawing.Point(0, 0);
            this.pnAereo.Name = "pnAereo";
            this.pnAereo.Size = new System.Drawing.Size(1050, 95);
            this.pnAereo.TabIndex = 460;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label3.Location = new System.Drawing.Point(833, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 13);
            this.label3.TabIndex = 464;
            this.label3.Text = "Sigla Aeroporto";
            // 
            // txtDimensaoAereo
            // 
            this.txtDimensaoAereo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDimensaoAereo.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtDimensaoAereo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDimensaoAereo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtDimensaoAereo.Location = new System.Drawing.Point(535, 34);
            this.txtDimensaoAereo.MaxLength = 14;
            this.txtDimensaoAereo.Name = "txtDimensaoAereo";
            this.txtDimensaoAereo.Size = new System.Drawing.Size(295, 21);
            this.txtDimensaoAereo.TabIndex = 463;
            this.txtDimensaoAereo.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.BackColor = System.Drawing.Color.Transparent;
            this.label90.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label90.Location = new System.Drawing.Point(531, 14);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(294, 13);
            this.label90.TabIndex = 461;
            this.label90.Text = "Dimensões(Formato:1234X1234X1234 (cm).";
            // 
            // cbClasseAereo
            // 
            this.cbClasseAereo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClasseAereo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClasseAereo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbClasseAereo.FormattingEnabled = true;
            this.cbClasseAereo.Items.AddRange(new object[] {
            "M - Tarifa Mínima",
            "G - Tarifa Geral",
            "E - Tarifa Específica"});
            this.cbClasseAereo.Location = new System.Drawing.Point(247, 34);
            this.cbClasseAereo.Name = "cbClasseAereo";
            this.cbClasseAereo.Size = new System.Drawing.Size(119, 21);
            this.cbClasseAereo.TabIndex = 459;
            this.cbClasseAereo.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtMinutaAereo
            // 
            this.txtMinutaAereo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMinutaAereo.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtMinutaAereo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinutaAereo.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtMinutaAereo.Location = new System.Drawing.Point(6, 34);
            this.txtMinutaAereo.MaxLength = 9;
            this.txtMinutaAereo.Name = "txtMinutaAereo";
            this.txtMinutaAereo.Size = new System.Drawing.Size(86, 21);
            this.txtMinutaAereo.TabIndex = 450;
            this.txtMinutaAereo.Tipo = Meus_Controles.TextBox_global.TipoValida.INTEIROS;
            this.txtMinutaAereo.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // dtPrevEntregaAereo
            // 
            this.dtPrevEntregaAereo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtPrevEntregaAereo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPrevEntregaAereo.Location = new System.Drawing.Point(112, 34);
            this.dtPrevEntregaAereo.Name = "dtPrevEntregaAereo";
            this.dtPrevEntregaAereo.Size = new System.Drawing.Size(115, 21);
            this.dtPrevEntregaAereo.TabIndex = 457;
            this.dtPrevEntregaAereo.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.BackColor = System.Drawing.Color.Transparent;
            this.label81.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label81.Location = new System.Drawing.Point(3, 14);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(90, 13);
            this.label81.TabIndex = 448;
            this.label81.Text = "Nº da Minuta";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.BackColor = System.Drawing.Color.Transparent;
            this.label83.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label83.Location = new System.Drawing.Point(246, 14);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(57, 13);
            this.label83.TabIndex = 458;
            this.label83.Text = "Classe*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label8.Location = new System.Drawing.Point(384, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 13);
            this.label8.TabIndex = 453;
            this.label8.Text = "Valor da Tarifa*";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.BackColor = System.Drawing.Color.Transparent;
            this.label82.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label82.Location = new System.Drawing.Point(109, 14);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(138, 13);
            this.label82.TabIndex = 456;
            this.label82.Text = "Data Prev. Entrega*";
            // 
            // tabAquaviario
            // 
            this.tabAquaviario.Controls.Add(this.pnAquaviario);
            this.tabAquaviario.ImageIndex = 3;
            this.tabAquaviario.Location = new System.Drawing.Point(4, 26);
            this.tabAquaviario.Name = "tabAquaviario";
            this.tabAquaviario.Padding = new System.Windows.Forms.Padding(3);
            this.tabAquaviario.Size = new System.Drawing.Size(1050, 95);
            this.tabAquaviario.TabIndex = 2;
            this.tabAquaviario.Text = "Aquaviário";
            this.tabAquaviario.UseVisualStyleBackColor = true;
            // 
            // pnAquaviario
            // 
            this.pnAquaviario.BackColor = System.Drawing.Color.Gainsboro;
            this.pnAquaviario.Controls.Add(this.txtAdicionalFrete);
            this.pnAquaviario.Controls.Add(this.txtIdNavio);
            this.pnAquaviario.Controls.Add(this.txtNroControleAqua);
            this.pnAquaviario.Controls.Add(this.txtValorPrestacaoAqua);
            this.pnAquaviario.Controls.Add(this.label72);
            this.pnAquaviario.Controls.Add(this.label67);
            this.pnAquaviario.Controls.Add(this.label77);
            this.pnAquaviario.Controls.Add(this.label78);
            this.pnAquaviario.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAquaviario.Location = new System.Drawing.Point(3, 3);
            this.pnAquaviario.Name = "pnAquaviario";
            this.pnAquaviario.Size = new System.Drawing.Size(1044, 89);
            this.pnAquaviario.TabIndex = 448;
            this.txtIdNavio.BackColor = System.Drawing.Color.White;
            this.txtIdNavio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIdNavio.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtIdNavio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIdNavio.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtIdNavio.Location = new System.Drawing.Point(110, 28);
            this.txtIdNavio.MaxLength = 60;
            this.txtIdNavio.Name = "txtIdNavio";
            this.txtIdNavio.Size = new System.Drawing.Size(162, 21);
            this.txtIdNavio.TabIndex = 443;
            this.txtIdNavio.TabStop = false;
            this.txtIdNavio.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtNroControleAqua
            // 
            this.txtNroControleAqua.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNroControleAqua.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtNroControleAqua.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNroControleAqua.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtNroControleAqua.Location = new System.Drawing.Point(9, 28);
            this.txtNroControleAqua.MaxLength = 10;
            this.txtNroControleAqua.Name = "txtNroControleAqua";
            this.txtNroControleAqua.Size = new System.Drawing.Size(86, 21);
            this.txtNroControleAqua.TabIndex = 442;
            this.txtNroControleAqua.Tipo = Meus_Controles.TextBox_global.TipoValida.INTEIROS;
            this.txtNroControleAqua.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.BackColor = System.Drawing.Color.Transparent;
            this.label72.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label72.Location = new System.Drawing.Point(3, 12);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(102, 13);
            this.label72.TabIndex = 231;
            this.label72.Text = "Nº de Controle";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label67.Location = new System.Drawing.Point(107, 12);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(162, 13);
            this.label67.TabIndex = 444;
            this.label67.Text = "Identificação do Navio*";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.BackColor = System.Drawing.Color.Transparent;
            this.label77.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label77.Location = new System.Drawing.Point(233, 12);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(187, 13);
            this.label77.TabIndex = 445;
            this.label77.Text = "Valor Prestação BC AFRMM*";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.BackColor = System.Drawing.Color.Transparent;
            this.label78.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label78.Location = new System.Drawing.Point(426, 12);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(134, 13);
            this.label78.TabIndex = 447;
            this.label78.Text = "Adicional de Frete*";
            // 
            // pnTopoTransportadora
            // 
            this.pnTopoTransportadora.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoTransportadora.Controls.Add(this.cbTipoTransp);
            this.pnTopoTransportadora.Controls.Add(this.label5);
            this.pnTopoTransportadora.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoTransportadora.Location = new System.Drawing.Point(0, 0);
            this.pnTopoTransportadora.Name = "pnTopoTransportadora";
            this.pnTopoTransportadora.Size = new System.Drawing.Size(1058, 25);
            this.pnTopoTransportadora.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(12, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 13);
            this.label5.TabIndex = 430;
            this.label5.Text = "Tipo Transporte";
            // 
            // pnFaturamento
            // 
            this.pnFaturamento.BackColor = System.Drawing.Color.Gainsboro;
            this.pnFaturamento.Controls.Add(this.cbCodSitTrib);
            this.pnFaturamento.Controls.Add(this.txtBase);
            this.pnFaturamento.Controls.Add(this.txtPercRedBase);
            this.pnFaturamento.Controls.Add(this.txtAliqICMS);
            this.pnFaturamento.Controls.Add(this.txtValICMS);
            this.pnFaturamento.Controls.Add(this.txtValCred);
            this.pnFaturamento.Controls.Add(this.gridFaturamento);
            this.pnFaturamento.Controls.Add(this.pnTopoFinanceiro);
            this.pnFaturamento.Controls.Add(this.label37);
            this.pnFaturamento.Controls.Add(this.label39);
            this.pnFaturamento.Controls.Add(this.label40);
            this.pnFaturamento.Controls.Add(this.label38);
            this.pnFaturamento.Controls.Add(this.label41);
            this.pnFaturamento.Controls.Add(this.label54);
            this.pnFaturamento.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnFaturamento.Location = new System.Drawing.Point(0, 594);
            this.pnFaturamento.Name = "pnFaturamento";
            this.pnFaturamento.Size = new System.Drawing.Size(1058, 206);
            this.pnFaturamento.TabIndex = 3;
            // 
            // gridFaturamento
            // 
            this.gridFaturamento.AllowUserToAddRows = false;
            this.gridFaturamento.AllowUserToDeleteRows = false;
            this.gridFaturamento.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle41.BackColor = System.Drawing.Color.AliceBlue;
            this.gridFaturamento.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle41;
            this.gridFaturamento.AutoGenerateColumns = false;
            this.gridFaturamento.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridFaturamento.BackgroundColor = System.Drawing.Color.White;
            this.gridFaturamento.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridFaturamento.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridFaturamento.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridFaturamento.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle42.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridFaturamento.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle42;
            this.gridFaturamento.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFaturamento.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.banco,
            this.agencia,
            this.conta,
            this.cheque,
            this.parcelaDataGridViewTextBoxColumn,
            this.vencimentoDataGridViewTextBoxColumn,
            this.valorDataGridViewTextBoxColumn,
            this.tipo_string,
            this.auxiliarDataGridViewTextBoxColumn,
            this.nomecontaDataGridViewTextBoxColumn});
            this.gridFaturamento.colunas_decimais = null;
            this.gridFaturamento.colunas_numerico = null;
            this.gridFaturamento.DataSource = this.bsFinanceiro;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridFaturamento.DefaultCellStyle = dataGridViewCellStyle43;
            this.gridFaturamento.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridFaturamento.EnableHeadersVisualStyles = false;
            this.gridFaturamento.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridFaturamento.Location = new System.Drawing.Point(0, 25);
            this.gridFaturamento.Max_de_linhas = 4;
            this.gridFaturamento.Name = "gridFaturamento";
            this.gridFaturamento.ReadOnly = true;
            this.gridFaturamento.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridFaturamento.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridFaturamento.RowHeadersDefaultCellStyle = dataGridViewCellStyle44;
            this.gridFaturamento.RowHeadersWidth = 23;
            this.gridFaturamento.Size = new System.Drawing.Size(1058, 119);
            this.gridFaturamento.TabIndex = 233;
            this.gridFaturamento.texto_maiusculo = true;
            // 
            // banco
            // 
            this.banco.DataPropertyName = "banco";
            this.banco.HeaderText = "banco";
            this.banco.Name = "banco";
            this.banco.ReadOnly = true;
            this.banco.Visible = false;
            // 
            // agencia
            // 
            this.agencia.DataPropertyName = "agencia";
            this.agencia.HeaderText = "agencia";
            this.agencia.Name = "agencia";
            this.agencia.ReadOnly = true;
            this.agencia.Visible = false;
            // 
            // conta
            // 
            this.conta.DataPropertyName = "conta";
            this.conta.HeaderText = "conta";
            this.conta.Name = "conta";
            this.conta.ReadOnly = true;
            this.conta.Visible = false;
            // 
            // cheque
            // 
            this.cheque.DataPropertyName = "cheque";
            this.cheque.HeaderText = "cheque";
            this.cheque.Name = "cheque";
            this.cheque.ReadOnly = true;
            this.cheque.Visible = false;
            // 
            // parcelaDataGridViewTextBoxColumn
            // 
            this.parcelaDataGridViewTextBoxColumn.DataPropertyName = "parcela";
            this.parcelaDataGridViewTextBoxColumn.HeaderText = "Parcela";
            this.parcelaDataGridViewTextBoxColumn.Name = "parcelaDataGridViewTextBoxColumn";
            this.parcelaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // vencimentoDataGridViewTextBoxColumn
            // 
            this.vencimentoDataGridViewTextBoxColumn.DataPropertyName = "vencimento";
            this.vencimentoDataGridViewTextBoxColumn.HeaderText = "Vencimento";
            this.vencimentoDataGridViewTextBoxColumn.Name = "vencimentoDataGridViewTextBoxColumn";
            this.vencimentoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // valorDataGridViewTextBoxColumn
            // 
            this.valorDataGridViewTextBoxColumn.DataPropertyName = "valor";
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle45.Format = "N2";
            dataGridViewCellStyle45.NullValue = "0";
            this.valorDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle45;
            this.valorDataGridViewTextBoxColumn.HeaderText = "Valor";
            this.valorDataGridViewTextBoxColumn.Name = "valorDataGridViewTextBoxColumn";
            this.valorDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // tipo_string
            // 
            this.tipo_string.DataPropertyName = "tipo_string";
            this.tipo_string.HeaderText = "Forma";
            this.tipo_string.Name = "tipo_string";
            this.tipo_string.ReadOnly = true;
            // 
            // auxiliarDataGridViewTextBoxColumn
            // 
            this.auxiliarDataGridViewTextBoxColumn.DataPropertyName = "auxiliar";
            this.auxiliarDataGridViewTextBoxColumn.HeaderText = "auxiliar";
            this.auxiliarDataGridViewTextBoxColumn.Name = "auxiliarDataGridViewTextBoxColumn";
            this.auxiliarDataGridViewTextBoxColumn.ReadOnly = true;
            this.auxiliarDataGridViewTextBoxColumn.Visible = false;
            // 
            // nomecontaDataGridViewTextBoxColumn
            // 
            this.nomecontaDataGridViewTextBoxColumn.DataPropertyName = "nome_conta";
            this.nomecontaDataGridViewTextBoxColumn.HeaderText = "Conta Financeira";
            this.nomecontaDataGridViewTextBoxColumn.Name = "nomecontaDataGridViewTextBoxColumn";
            this.nomecontaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pnTopoFinanceiro
            // 
            this.pnTopoFinanceiro.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoFinanceiro.Controls.Add(this.ckNaoGerarFinanceiro);
            this.pnTopoFinanceiro.Controls.Add(this.btnFinanceiro);
            this.pnTopoFinanceiro.Controls.Add(this.lblFaturamento);
            this.pnTopoFinanceiro.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoFinanceiro.Location = new System.Drawing.Point(0, 0);
            this.pnTopoFinanceiro.Name = "pnTopoFinanceiro";
            this.pnTopoFinanceiro.Size = new System.Drawing.Size(1058, 25);
            this.pnTopoFinanceiro.TabIndex = 1;
            // 
            // ckNaoGerarFinanceiro
            // 
            this.ckNaoGerarFinanceiro.AutoSize = true;
            this.ckNaoGerarFinanceiro.BackColor = System.Drawing.Color.Transparent;
            this.ckNaoGerarFinanceiro.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckNaoGerarFinanceiro.ForeColor = System.Drawing.Color.White;
            this.ckNaoGerarFinanceiro.Location = new System.Drawing.Point(774, 5);
            this.ckNaoGerarFinanceiro.Name = "ckNaoGerarFinanceiro";
            this.ckNaoGerarFinanceiro.Size = new System.Drawing.Size(165, 17);
            this.ckNaoGerarFinanceiro.TabIndex = 362;
            this.ckNaoGerarFinanceiro.Text = "Não Gerar Financeiro";
            this.ckNaoGerarFinanceiro.UseVisualStyleBackColor = false;
            this.ckNaoGerarFinanceiro.Visible = false;
            // 
            // lblFaturamento
            // 
            this.lblFaturamento.AutoSize = true;
            this.lblFaturamento.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaturamento.ForeColor = System.Drawing.Color.White;
            this.lblFaturamento.Location = new System.Drawing.Point(3, 6);
            this.lblFaturamento.Name = "lblFaturamento";
            this.lblFaturamento.Size = new System.Drawing.Size(76, 13);
            this.lblFaturamento.TabIndex = 0;
            this.lblFaturamento.Text = "Financeiro";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label37.Location = new System.Drawing.Point(14, 157);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(145, 13);
            this.label37.TabIndex = 492;
            this.label37.Text = "Código Sit. Tributária";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label39.Location = new System.Drawing.Point(452, 156);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(151, 13);
            this.label39.TabIndex = 495;
            this.label39.Text = "Valor da Base de Calc.";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label40.Location = new System.Drawing.Point(632, 157);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(77, 13);
            this.label40.TabIndex = 497;
            this.label40.Text = "% do ICMS";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label38.Location = new System.Drawing.Point(268, 156);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(108, 13);
            this.label38.TabIndex = 493;
            this.label38.Text = "% da Red. Base";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label41.Location = new System.Drawing.Point(729, 156);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(97, 13);
            this.label41.TabIndex = 499;
            this.label41.Text = "Valor do ICMS";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label54.Location = new System.Drawing.Point(837, 156);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(175, 13);
            this.label54.TabIndex = 501;
            this.label54.Text = "Valor do Créd. Outorgado ";
            // 
            // pnParticipantes
            // 
            this.pnParticipantes.BackColor = System.Drawing.Color.Transparent;
            this.pnParticipantes.Controls.Add(this.txtNomeTomador);
            this.pnParticipantes.Controls.Add(this.btnRemTomador);
            this.pnParticipantes.Controls.Add(this.pnTopoDestinatario);
            this.pnParticipantes.Controls.Add(this.txtCNPJTomador);
            this.pnParticipantes.Controls.Add(this.label65);
            this.pnParticipantes.Controls.Add(this.btnTomador);
            this.pnParticipantes.Controls.Add(this.label12);
            this.pnParticipantes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnParticipantes.Location = new System.Drawing.Point(0, 506);
            this.pnParticipantes.Name = "pnParticipantes";
            this.pnParticipantes.Size = new System.Drawing.Size(1058, 88);
            this.pnParticipantes.TabIndex = 2;
            // 
            // pnTopoDestinatario
            // 
            this.pnTopoDestinatario.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnTopoDestinatario.Controls.Add(this.lblDadosDestinario);
            this.pnTopoDestinatario.Controls.Add(this.cbTomador);
            this.pnTopoDestinatario.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopoDestinatario.Location = new System.Drawing.Point(0, 0);
            this.pnTopoDestinatario.Name = "pnTopoDestinatario";
            this.pnTopoDestinatario.Size = new System.Drawing.Size(1058, 25);
            this.pnTopoDestinatario.TabIndex = 1;
            // 
            // lblDadosDestinario
            // 
            this.lblDadosDestinario.AutoSize = true;
            this.lblDadosDestinario.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDadosDestinario.ForeColor = System.Drawing.Color.White;
            this.lblDadosDestinario.Location = new System.Drawing.Point(3, 6);
            this.lblDadosDestinario.Name = "lblDadosDestinario";
            this.lblDadosDestinario.Size = new System.Drawing.Size(65, 13);
            this.lblDadosDestinario.TabIndex = 0;
            this.lblDadosDestinario.Text = "Tomador";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label65.Location = new System.Drawing.Point(180, 36);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(126, 13);
            this.label65.TabIndex = 450;
            this.label65.Text = "Nome do Tomador";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label12.Location = new System.Drawing.Point(63, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 13);
            this.label12.TabIndex = 448;
            this.label12.Text = "CPF/CNPJ";
            // 
            // pnCidades
            // 
            this.pnCidades.BackColor = System.Drawing.Color.Gainsboro;
            this.pnCidades.Controls.Add(this.gridEntregas);
            this.pnCidades.Controls.Add(this.btnAddEntrega);
            this.pnCidades.Controls.Add(this.cbCidadeTermino);
            this.pnCidades.Controls.Add(this.cbCidadeInicio);
            this.pnCidades.Controls.Add(this.label30);
            this.pnCidades.Controls.Add(this.cbUFTermino);
            this.pnCidades.Controls.Add(this.txtTotalPrestServico);
            this.pnCidades.Controls.Add(this.label32);
            this.pnCidades.Controls.Add(this.txtValReceber);
            this.pnCidades.Controls.Add(this.label33);
            this.pnCidades.Controls.Add(this.cbUFInicioPrest);
            this.pnCidades.Controls.Add(this.label29);
            this.pnCidades.Controls.Add(this.pnTopoCfop);
            this.pnCidades.Controls.Add(this.label42);
            this.pnCidades.Controls.Add(this.label35);
            this.pnCidades.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnCidades.Location = new System.Drawing.Point(0, 227);
            this.pnCidades.Name = "pnCidades";
            this.pnCidades.Size = new System.Drawing.Size(1058, 279);
            this.pnCidades.TabIndex = 1;
            // 
            // gridEntregas
            // 
            this.gridEntregas.AllowUserToAddRows = false;
            this.gridEntregas.AllowUserToDeleteRows = false;
            this.gridEntregas.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle46.BackColor = System.Drawing.Color.AliceBlue;
            this.gridEntregas.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle46;
            this.gridEntregas.AutoGenerateColumns = false;
            this.gridEntregas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridEntregas.BackgroundColor = System.Drawing.Color.White;
            this.gridEntregas.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridEntregas.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridEntregas.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridEntregas.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle47.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle47.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle47.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle47.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle47.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridEntregas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle47;
            this.gridEntregas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridEntregas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRemEntrega,
            this.colEditarNotas,
            this.nItemDataGridViewTextBoxColumn,
            this.cMunIniDataGridViewTextBoxColumn,
            this.xMunIniDataGridViewTextBoxColumn,
            this.cMunFimDataGridViewTextBoxColumn,
            this.xMunFimDataGridViewTextBoxColumn,
            this.vPrestDataGridViewTextBoxColumn,
            this.vRecDataGridViewTextBoxColumn,
            this.id_entrega});
            this.gridEntregas.colunas_decimais = null;
            this.gridEntregas.colunas_numerico = null;
            this.gridEntregas.DataSource = this.bsEntregas;
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle48.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle48.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle48.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle48.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle48.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle48.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridEntregas.DefaultCellStyle = dataGridViewCellStyle48;
            this.gridEntregas.EnableHeadersVisualStyles = false;
            this.gridEntregas.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridEntregas.Location = new System.Drawing.Point(8, 83);
            this.gridEntregas.Max_de_linhas = 10;
            this.gridEntregas.Name = "gridEntregas";
            this.gridEntregas.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridEntregas.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
        }
        #endregion
    }
}
