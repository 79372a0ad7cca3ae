namespace nota {
    public partial class Ge_79_60 : Meus_Controles.Form_pai3 {

        private void InitializeComponentPart5() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle329 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle330 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle331 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle332 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle333 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle334 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle335 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle336 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle337 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle338 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle339 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle340 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle341 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle342 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle343 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle344 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle345 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle346 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle347 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle348 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle349 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle350 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle351 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle352 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle353 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle354 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle355 =
                new System.Windows.Forms.DataGridViewCellStyle();

            // 
            // vFCPDif
            // 
            dataGridViewCellStyle329.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle329.Format = "N2";
            dataGridViewCellStyle329.NullValue = null;
            this.vFCPDif.DefaultCellStyle = dataGridViewCellStyle329;
            this.vFCPDif.HeaderText = "Val FCP Diferimento";
            this.vFCPDif.Name = "vFCPDif";
            // 
            // vFCPEfet
            // 
            this.vFCPEfet.DataPropertyName = "vFCPEfet";
            dataGridViewCellStyle330.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle330.Format = "N2";
            dataGridViewCellStyle330.NullValue = null;
            this.vFCPEfet.DefaultCellStyle = dataGridViewCellStyle330;
            this.vFCPEfet.HeaderText = "Val FCP Efetivo";
            this.vFCPEfet.Name = "vFCPEfet";
            // 
            // vICMSDeson
            // 
            this.vICMSDeson.DataPropertyName = "vICMSDeson";
            dataGridViewCellStyle331.Format = "N2";
            dataGridViewCellStyle331.NullValue = null;
            this.vICMSDeson.DefaultCellStyle = dataGridViewCellStyle331;
            this.vICMSDeson.HeaderText = "vICMSDeson";
            this.vICMSDeson.Name = "vICMSDeson";
            // 
            // motDesICMS
            // 
            this.motDesICMS.DataPropertyName = "motDesICMS";
            this.motDesICMS.HeaderText = "motDesICMS";
            this.motDesICMS.Name = "motDesICMS";
            // 
            // total
            // 
            this.total.DataPropertyName = "total";
            this.total.HeaderText = "total";
            this.total.Name = "total";
            this.total.Visible = false;
            // 
            // cCredPresumido
            // 
            this.cCredPresumido.DataPropertyName = "cCredPresumido";
            this.cCredPresumido.HeaderText = "Cód. Créd Presumido";
            this.cCredPresumido.Name = "cCredPresumido";
            this.cCredPresumido.ReadOnly = true;
            // 
            // pCredPresumido
            // 
            this.pCredPresumido.DataPropertyName = "pCredPresumido";
            dataGridViewCellStyle332.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle332.Format = "N2";
            dataGridViewCellStyle332.NullValue = null;
            this.pCredPresumido.DefaultCellStyle = dataGridViewCellStyle332;
            this.pCredPresumido.HeaderText = "% Créd Pres.";
            this.pCredPresumido.Name = "pCredPresumido";
            this.pCredPresumido.ReadOnly = true;
            // 
            // vCredPresumido
            // 
            this.vCredPresumido.DataPropertyName = "vCredPresumido";
            dataGridViewCellStyle333.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle333.Format = "N2";
            dataGridViewCellStyle333.NullValue = null;
            this.vCredPresumido.DefaultCellStyle = dataGridViewCellStyle333;
            this.vCredPresumido.HeaderText = "Val Créd Pres.";
            this.vCredPresumido.Name = "vCredPresumido";
            this.vCredPresumido.ReadOnly = true;
            // 
            // indDeduzDeson
            // 
            this.indDeduzDeson.DataPropertyName = "indDeduzDeson";
            this.indDeduzDeson.HeaderText = "indDeduzDeson";
            this.indDeduzDeson.Name = "indDeduzDeson";
            this.indDeduzDeson.ReadOnly = true;
            // 
            // cCredPresumidoIBS
            // 
            this.cCredPresumidoIBS.DataPropertyName = "cCredPresumidoIBS";
            this.cCredPresumidoIBS.HeaderText = "cCredPresumidoIBS";
            this.cCredPresumidoIBS.Name = "cCredPresumidoIBS";
            this.cCredPresumidoIBS.Visible = false;
            // 
            // pCredPresumidoIBS
            // 
            this.pCredPresumidoIBS.DataPropertyName = "pCredPresumidoIBS";
            dataGridViewCellStyle334.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle334.Format = "N2";
            dataGridViewCellStyle334.NullValue = null;
            this.pCredPresumidoIBS.DefaultCellStyle = dataGridViewCellStyle334;
            this.pCredPresumidoIBS.HeaderText = "pCredPresumidoIBS";
            this.pCredPresumidoIBS.Name = "pCredPresumidoIBS";
            this.pCredPresumidoIBS.Visible = false;
            // 
            // vCredPresumidoIBS
            // 
            this.vCredPresumidoIBS.DataPropertyName = "vCredPresumidoIBS";
            dataGridViewCellStyle335.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle335.Format = "N2";
            dataGridViewCellStyle335.NullValue = null;
            this.vCredPresumidoIBS.DefaultCellStyle = dataGridViewCellStyle335;
            this.vCredPresumidoIBS.HeaderText = "vCredPresumidoIBS";
            this.vCredPresumidoIBS.Name = "vCredPresumidoIBS";
            this.vCredPresumidoIBS.Visible = false;
            // 
            // cCredPresumidoCBS
            // 
            this.cCredPresumidoCBS.DataPropertyName = "cCredPresumidoCBS";
            this.cCredPresumidoCBS.HeaderText = "cCredPresumidoCBS";
            this.cCredPresumidoCBS.Name = "cCredPresumidoCBS";
            this.cCredPresumidoCBS.Visible = false;
            // 
            // pCredPresumidoCBS
            // 
            this.pCredPresumidoCBS.DataPropertyName = "pCredPresumidoCBS";
            dataGridViewCellStyle336.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle336.Format = "N2";
            dataGridViewCellStyle336.NullValue = null;
            this.pCredPresumidoCBS.DefaultCellStyle = dataGridViewCellStyle336;
            this.pCredPresumidoCBS.HeaderText = "pCredPresumidoCBS";
            this.pCredPresumidoCBS.Name = "pCredPresumidoCBS";
            this.pCredPresumidoCBS.Visible = false;
            // 
            // vCredPresumidoCBS
            // 
            this.vCredPresumidoCBS.DataPropertyName = "vCredPresumidoCBS";
            dataGridViewCellStyle337.Format = "N2";
            dataGridViewCellStyle337.NullValue = null;
            this.vCredPresumidoCBS.DefaultCellStyle = dataGridViewCellStyle337;
            this.vCredPresumidoCBS.HeaderText = "vCredPresumidoCBS";
            this.vCredPresumidoCBS.Name = "vCredPresumidoCBS";
            this.vCredPresumidoCBS.Visible = false;
            // 
            // vIBSTransfCred
            // 
            this.vIBSTransfCred.DataPropertyName = "vIBSTransfCred";
            dataGridViewCellStyle338.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle338.Format = "N2";
            dataGridViewCellStyle338.NullValue = null;
            this.vIBSTransfCred.DefaultCellStyle = dataGridViewCellStyle338;
            this.vIBSTransfCred.HeaderText = "vIBSTransfCred";
            this.vIBSTransfCred.Name = "vIBSTransfCred";
            this.vIBSTransfCred.Visible = false;
            // 
            // vCBSTransfCred
            // 
            this.vCBSTransfCred.DataPropertyName = "vCBSTransfCred";
            dataGridViewCellStyle339.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle339.Format = "N2";
            dataGridViewCellStyle339.NullValue = null;
            this.vCBSTransfCred.DefaultCellStyle = dataGridViewCellStyle339;
            this.vCBSTransfCred.HeaderText = "vCBSTransfCred";
            this.vCBSTransfCred.Name = "vCBSTransfCred";
            this.vCBSTransfCred.Visible = false;
            // 
            // tpCredPresIBSZFM
            // 
            this.tpCredPresIBSZFM.DataPropertyName = "tpCredPresIBSZFM";
            this.tpCredPresIBSZFM.HeaderText = "tpCredPresIBSZFM";
            this.tpCredPresIBSZFM.Name = "tpCredPresIBSZFM";
            this.tpCredPresIBSZFM.Visible = false;
            // 
            // pCredPresZFM
            // 
            this.pCredPresZFM.DataPropertyName = "pCredPresZFM";
            dataGridViewCellStyle340.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle340.Format = "N2";
            dataGridViewCellStyle340.NullValue = null;
            this.pCredPresZFM.DefaultCellStyle = dataGridViewCellStyle340;
            this.pCredPresZFM.HeaderText = "pCredPresZFM";
            this.pCredPresZFM.Name = "pCredPresZFM";
            this.pCredPresZFM.Visible = false;
            // 
            // vCredPresIBSZFM
            // 
            this.vCredPresIBSZFM.DataPropertyName = "vCredPresIBSZFM";
            dataGridViewCellStyle341.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle341.Format = "N2";
            dataGridViewCellStyle341.NullValue = null;
            this.vCredPresIBSZFM.DefaultCellStyle = dataGridViewCellStyle341;
            this.vCredPresIBSZFM.HeaderText = "vCredPresIBSZFM";
            this.vCredPresIBSZFM.Name = "vCredPresIBSZFM";
            this.vCredPresIBSZFM.Visible = false;
            // 
            // vDevTribIBSUF
            // 
            this.vDevTribIBSUF.DataPropertyName = "vDevTribIBSUF";
            dataGridViewCellStyle342.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle342.Format = "N2";
            dataGridViewCellStyle342.NullValue = null;
            this.vDevTribIBSUF.DefaultCellStyle = dataGridViewCellStyle342;
            this.vDevTribIBSUF.HeaderText = "vDevTribIBSUF";
            this.vDevTribIBSUF.Name = "vDevTribIBSUF";
            this.vDevTribIBSUF.Visible = false;
            // 
            // vDevTribIBSMunic
            // 
            this.vDevTribIBSMunic.DataPropertyName = "vDevTribIBSMunic";
            dataGridViewCellStyle343.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle343.Format = "N2";
            dataGridViewCellStyle343.NullValue = null;
            this.vDevTribIBSMunic.DefaultCellStyle = dataGridViewCellStyle343;
            this.vDevTribIBSMunic.HeaderText = "vDevTribIBSMunic";
            this.vDevTribIBSMunic.Name = "vDevTribIBSMunic";
            this.vDevTribIBSMunic.Visible = false;
            // 
            // vDevTribCBS
            // 
            this.vDevTribCBS.DataPropertyName = "vDevTribCBS";
            dataGridViewCellStyle344.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle344.Format = "N2";
            dataGridViewCellStyle344.NullValue = null;
            this.vDevTribCBS.DefaultCellStyle = dataGridViewCellStyle344;
            this.vDevTribCBS.HeaderText = "vDevTribCBS";
            this.vDevTribCBS.Name = "vDevTribCBS";
            this.vDevTribCBS.Visible = false;
            // 
            // cst_ibs
            // 
            this.cst_ibs.DataPropertyName = "cst_ibs";
            this.cst_ibs.HeaderText = "cst_ibs";
            this.cst_ibs.Name = "cst_ibs";
            this.cst_ibs.Visible = false;
            // 
            // class_trib
            // 
            this.class_trib.DataPropertyName = "class_trib";
            this.class_trib.HeaderText = "class_trib";
            this.class_trib.Name = "class_trib";
            this.class_trib.Visible = false;
            // 
            // vCredPresCondSusIBS
            // 
            this.vCredPresCondSusIBS.DataPropertyName = "vCredPresCondSusIBS";
            dataGridViewCellStyle345.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle345.Format = "N2";
            dataGridViewCellStyle345.NullValue = null;
            this.vCredPresCondSusIBS.DefaultCellStyle = dataGridViewCellStyle345;
            this.vCredPresCondSusIBS.HeaderText = "vCredPresCondSusIBS";
            this.vCredPresCondSusIBS.Name = "vCredPresCondSusIBS";
            this.vCredPresCondSusIBS.Visible = false;
            // 
            // vBCCredPres
            // 
            this.vBCCredPres.DataPropertyName = "vBCCredPres";
            dataGridViewCellStyle346.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle346.Format = "N2";
            dataGridViewCellStyle346.NullValue = null;
            this.vBCCredPres.DefaultCellStyle = dataGridViewCellStyle346;
            this.vBCCredPres.HeaderText = "BC Cred Pres";
            this.vBCCredPres.Name = "vBCCredPres";
            // 
            // vCredPresCondSusCBS
            // 
            this.vCredPresCondSusCBS.DataPropertyName = "vCredPresCondSusCBS";
            dataGridViewCellStyle347.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle347.Format = "N2";
            dataGridViewCellStyle347.NullValue = null;
            this.vCredPresCondSusCBS.DefaultCellStyle = dataGridViewCellStyle347;
            this.vCredPresCondSusCBS.HeaderText = "vCredPresCondSusCBS";
            this.vCredPresCondSusCBS.Name = "vCredPresCondSusCBS";
            this.vCredPresCondSusCBS.Visible = false;
            // 
            // pAliqEfetRegIBSUF
            // 
            this.pAliqEfetRegIBSUF.DataPropertyName = "pAliqEfetRegIBSUF";
            dataGridViewCellStyle348.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle348.Format = "N2";
            dataGridViewCellStyle348.NullValue = null;
            this.pAliqEfetRegIBSUF.DefaultCellStyle = dataGridViewCellStyle348;
            this.pAliqEfetRegIBSUF.HeaderText = "pAliqEfetRegIBSUF";
            this.pAliqEfetRegIBSUF.Name = "pAliqEfetRegIBSUF";
            // 
            // vTribRegIBSUF
            // 
            this.vTribRegIBSUF.DataPropertyName = "vTribRegIBSUF";
            dataGridViewCellStyle349.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle349.Format = "N2";
            dataGridViewCellStyle349.NullValue = null;
            this.vTribRegIBSUF.DefaultCellStyle = dataGridViewCellStyle349;
            this.vTribRegIBSUF.HeaderText = "vTribRegIBSUF";
            this.vTribRegIBSUF.Name = "vTribRegIBSUF";
            // 
            // pAliqEfetRegIBSMun
            // 
            this.pAliqEfetRegIBSMun.DataPropertyName = "pAliqEfetRegIBSMun";
            dataGridViewCellStyle350.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle350.Format = "N2";
            dataGridViewCellStyle350.NullValue = null;
            this.pAliqEfetRegIBSMun.DefaultCellStyle = dataGridViewCellStyle350;
            this.pAliqEfetRegIBSMun.HeaderText = "pAliqEfetRegIBSMun";
            this.pAliqEfetRegIBSMun.Name = "pAliqEfetRegIBSMun";
            // 
            // vTribRegIBSMun
            // 
            this.vTribRegIBSMun.DataPropertyName = "vTribRegIBSMun";
            dataGridViewCellStyle351.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle351.Format = "N2";
            dataGridViewCellStyle351.NullValue = null;
            this.vTribRegIBSMun.DefaultCellStyle = dataGridViewCellStyle351;
            this.vTribRegIBSMun.HeaderText = "vTribRegIBSMun";
            this.vTribRegIBSMun.Name = "vTribRegIBSMun";
            // 
            // pAliqEfetRegCBS
            // 
            this.pAliqEfetRegCBS.DataPropertyName = "pAliqEfetRegCBS";
            dataGridViewCellStyle352.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle352.Format = "N2";
            dataGridViewCellStyle352.NullValue = null;
            this.pAliqEfetRegCBS.DefaultCellStyle = dataGridViewCellStyle352;
            this.pAliqEfetRegCBS.HeaderText = "pAliqEfetRegCBS";
            this.pAliqEfetRegCBS.Name = "pAliqEfetRegCBS";
            // 
            // vTribRegCBS
            // 
            this.vTribRegCBS.DataPropertyName = "vTribRegCBS";
            dataGridViewCellStyle353.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle353.Format = "N2";
            dataGridViewCellStyle353.NullValue = null;
            this.vTribRegCBS.DefaultCellStyle = dataGridViewCellStyle353;
            this.vTribRegCBS.HeaderText = "vTribRegCBS";
            this.vTribRegCBS.Name = "vTribRegCBS";
            // 
            // competApur
            // 
            this.competApur.DataPropertyName = "competApur";
            this.competApur.HeaderText = "competApur";
            this.competApur.Name = "competApur";
            this.competApur.ReadOnly = true;
            // 
            // vIBSApur
            // 
            this.vIBSApur.DataPropertyName = "vIBSApur";
            dataGridViewCellStyle354.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle354.Format = "N2";
            dataGridViewCellStyle354.NullValue = null;
            this.vIBSApur.DefaultCellStyle = dataGridViewCellStyle354;
            this.vIBSApur.HeaderText = "IBS Apur";
            this.vIBSApur.Name = "vIBSApur";
            // 
            // vCBSApur
            // 
            this.vCBSApur.DataPropertyName = "vCBSApur";
            dataGridViewCellStyle355.Alignment =
                System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle355.Format = "N2";
            dataGridViewCellStyle355.NullValue = null;
            this.vCBSApur.DefaultCellStyle = dataGridViewCellStyle355;
            this.vCBSApur.HeaderText = "CBS Apur";
            this.vCBSApur.Name = "vCBSApur";
            // 
            // Ge_79_60
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 644);
            this.Controls.Add( lblInfo);
            this.Controls.Add( tabControl1);
            this.Controls.Add( txtICMSDeson);
            this.Controls.Add( label51);
            this.Controls.Add( btnSalvar);
            this.Controls.Add( ckCalcMan);
            this.Controls.Add( lblInfAdPro);
            this.Controls.Add( label6);
            this.Controls.Add( txtAliqInterna);
            this.Controls.Add( txtProvIcms);
            this.Controls.Add( txtICMSInter);
            this.Controls.Add( txtPerComPob);
            this.Controls.Add( label4);
            this.Controls.Add( label3);
            this.Controls.Add( label1);
            this.Controls.Add( label2);
            this.Controls.Add( label13);
            this.Controls.Add( gridItens);
            this.Name = "Ge_79_60";
            this.Controls.SetChildIndex( gridItens,0);
            this.Controls.SetChildIndex( label13,0);
            this.Controls.SetChildIndex( label2,0);
            this.Controls.SetChildIndex( label1,0);
            this.Controls.SetChildIndex( label3,0);
            this.Controls.SetChildIndex( label4,0);
            this.Controls.SetChildIndex( txtPerComPob,0);
            this.Controls.SetChildIndex( txtICMSInter,0);
            this.Controls.SetChildIndex( txtProvIcms,0);
            this.Controls.SetChildIndex( txtAliqInterna,0);
            this.Controls.SetChildIndex( label6,0);
            this.Controls.SetChildIndex( lblInfAdPro,0);
            this.Controls.SetChildIndex( ckCalcMan,0);
            this.Controls.SetChildIndex( btnSalvar,0);
            this.Controls.SetChildIndex( label51,0);
            this.Controls.SetChildIndex( txtICMSDeson,0);
            this.Controls.SetChildIndex( tabControl1,0);
            this.Controls.SetChildIndex( lblInfo,0);
            this.Controls.SetChildIndex( panel1,0);
            this.Controls.SetChildIndex( pic_info,0);
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtICMSUFDest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).EndInit();
            this.pnFCP.ResumeLayout(false);
            this.pnFCP.PerformLayout();
            this.pnFCP_ICMS.ResumeLayout(false);
            this.pnFCP_ICMS.PerformLayout();
            this.pnFCP_ICMS_ST.ResumeLayout(false);
            this.pnFCP_ICMS_ST.PerformLayout();
            this.pnFCP_RetAnt.ResumeLayout(false);
            this.pnFCP_RetAnt.PerformLayout();
            this.pnAliS_CF.ResumeLayout(false);
            this.pnAliS_CF.PerformLayout();
            this.pnICMSV.ResumeLayout(false);
            this.pnICMSV.PerformLayout();
            this.pnEfetivo.ResumeLayout(false);
            this.pnEfetivo.PerformLayout();
            this.pnFCPDif.ResumeLayout(false);
            this.pnFCPDif.PerformLayout();
            this.pnICMSSTDeson.ResumeLayout(false);
            this.pnICMSSTDeson.PerformLayout();
            this.pnICMSDeson.ResumeLayout(false);
            this.pnICMSDeson.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabFCPUFDEst.ResumeLayout(false);
            this.tabFCP.ResumeLayout(false);
            this.tabSTRet.ResumeLayout(false);
            this.tabICMSEfetivo.ResumeLayout(false);
            this.tabICMSDesonrado.ResumeLayout(false);
            this.pnIndicaICMSDeson.ResumeLayout(false);
            this.tabCreditoPresumido.ResumeLayout(false);
            this.pnCredPresZFM.ResumeLayout(false);
            this.pnCredPresZFM.PerformLayout();
            this.pnCredPresCBS.ResumeLayout(false);
            this.pnCredPresCBS.PerformLayout();
            this.pnCredPresIBS.ResumeLayout(false);
            this.pnCredPresIBS.PerformLayout();
            this.pnCredPres.ResumeLayout(false);
            this.pnCredPres.PerformLayout();
            this.tabOutros.ResumeLayout(false);
            this.pnTribReg.ResumeLayout(false);
            this.pnTribReg.PerformLayout();
            this.pnDevTrib.ResumeLayout(false);
            this.pnDevTrib.PerformLayout();
            this.pnTransfCred.ResumeLayout(false);
            this.pnTransfCred.PerformLayout();
            this.painel_com_bordas1.ResumeLayout(false);
            this.painel_com_bordas1.PerformLayout();
            this.painel_com_bordas2.ResumeLayout(false);
            this.painel_com_bordas2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
