using Meus_Controles;
using Mestre;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Runtime.Remoting.Contexts;

namespace nota
{
    public partial class Ns_06_00 : Form_pai3
    {
        /// <summary>
        /// cbTipoImunidadeIss starts with a blank item, so index 1 holds code 0.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ns_06_00));
            btnPesqIntermed.TextAlign = ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(this.btnPesqIntermed, "Pesquisa o tomador");
            btnPesqIntermed.UseVisualStyleBackColor = false;
            btnPesqIntermed.Click += new System.EventHandler(this.btnPesqIntermed_Click);
            // 
            // btnExcluirIntermed
            // 
            this.btnExcluirIntermed.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnExcluirIntermed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExcluirIntermed.BackgroundImage")));
            this.btnExcluirIntermed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExcluirIntermed.CorClique = System.Drawing.Color.LightYellow;
            this.btnExcluirIntermed.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnExcluirIntermed.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnExcluirIntermed.CorHover = System.Drawing.Color.LightSkyBlue;
            this.btnExcluirIntermed.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnExcluirIntermed.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnExcluirIntermed.Degrade = false;
            this.btnExcluirIntermed.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnExcluirIntermed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcluirIntermed.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnExcluirIntermed.ForeColor = System.Drawing.Color.White;
            this.btnExcluirIntermed.Image = ((System.Drawing.Image)(resources.GetObject("btnExcluirIntermed.Image")));
            this.btnExcluirIntermed.Location = new System.Drawing.Point(34, 1);
            this.btnExcluirIntermed.Name = "btnExcluirIntermed";
            this.btnExcluirIntermed.Size = new System.Drawing.Size(27, 23);
            this.btnExcluirIntermed.TabIndex = 4014;
            this.btnExcluirIntermed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(this.btnExcluirIntermed, "Pesquisa o tomador");
            this.btnExcluirIntermed.UseVisualStyleBackColor = false;
            this.btnExcluirIntermed.Click += new System.EventHandler(this.btnExcluirIntermed_Click);
            // 
            // txtNIFTomador
            // 
            this.txtNIFTomador.BackColor = System.Drawing.SystemColors.Window;
            this.txtNIFTomador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNIFTomador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNIFTomador.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtNIFTomador.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNIFTomador.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtNIFTomador.Location = new System.Drawing.Point(620, 117);
            this.txtNIFTomador.MaxLength = 40;
            this.txtNIFTomador.Name = "txtNIFTomador";
            this.txtNIFTomador.Size = new System.Drawing.Size(68, 18);
            this.txtNIFTomador.TabIndex = 366;
            this.txtNIFTomador.Tipo = TextBox_global.TipoValida.Texto_;
            toolTip1.SetToolTip(this.txtNIFTomador, "CEP do Cliente");
            this.txtNIFTomador.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtEndPostalTomador
            // 
            this.txtEndPostalTomador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndPostalTomador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEndPostalTomador.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtEndPostalTomador.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEndPostalTomador.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtEndPostalTomador.Location = new System.Drawing.Point(616, 153);
            this.txtEndPostalTomador.MaxLength = 255;
            this.txtEndPostalTomador.Name = "txtEndPostalTomador";
            this.txtEndPostalTomador.Size = new System.Drawing.Size(225, 18);
            this.txtEndPostalTomador.TabIndex = 370;
            toolTip1.SetToolTip(this.txtEndPostalTomador, "Endereço do Cliente");
            this.txtEndPostalTomador.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // btnPesquisaTomador
            // 
            this.btnPesquisaTomador.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnPesquisaTomador.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPesquisaTomador.BackgroundImage")));
            this.btnPesquisaTomador.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPesquisaTomador.CorClique = System.Drawing.Color.LightYellow;
            this.btnPesquisaTomador.CorFim = System.Drawing.Color.DodgerBlue;
            this.btnPesquisaTomador.CorFocus = System.Drawing.Color.DodgerBlue;
            this.btnPesquisaTomador.CorHover = System.Drawing.Color.LightSkyBlue;
            this.btnPesquisaTomador.CorInicio = System.Drawing.Color.DodgerBlue;
            this.btnPesquisaTomador.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.btnPesquisaTomador.Degrade = false;
            this.btnPesquisaTomador.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnPesquisaTomador.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPesquisaTomador.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnPesquisaTomador.ForeColor = System.Drawing.Color.White;
            this.btnPesquisaTomador.Image = ((System.Drawing.Image)(resources.GetObject("btnPesquisaTomador.Image")));
            this.btnPesquisaTomador.Location = new System.Drawing.Point(3, 1);
            this.btnPesquisaTomador.Name = "btnPesquisaTomador";
            this.btnPesquisaTomador.Size = new System.Drawing.Size(27, 23);
            this.btnPesquisaTomador.TabIndex = 4013;
            this.btnPesquisaTomador.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(this.btnPesquisaTomador, "Pesquisa o tomador");
            this.btnPesquisaTomador.UseVisualStyleBackColor = false;
            this.btnPesquisaTomador.Click += new System.EventHandler(this.btnPesquisaTomador_Click);
            // 
            // botaoGrad21
            // 
            this.botaoGrad21.BackColor = System.Drawing.Color.DodgerBlue;
            this.botaoGrad21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("botaoGrad21.BackgroundImage")));
            this.botaoGrad21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.botaoGrad21.CorClique = System.Drawing.Color.LightYellow;
            this.botaoGrad21.CorFim = System.Drawing.Color.DodgerBlue;
            this.botaoGrad21.CorFocus = System.Drawing.Color.DodgerBlue;
            this.botaoGrad21.CorHover = System.Drawing.Color.LightSkyBlue;
            this.botaoGrad21.CorInicio = System.Drawing.Color.DodgerBlue;
            this.botaoGrad21.CorPadrao = System.Drawing.Color.DodgerBlue;
            this.botaoGrad21.Degrade = false;
            this.botaoGrad21.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.botaoGrad21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.botaoGrad21.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.botaoGrad21.ForeColor = System.Drawing.Color.White;
            this.botaoGrad21.Image = ((System.Drawing.Image)(resources.GetObject("botaoGrad21.Image")));
            this.botaoGrad21.Location = new System.Drawing.Point(3, 1);
            this.botaoGrad21.Name = "botaoGrad21";
            this.botaoGrad21.Size = new System.Drawing.Size(27, 23);
            this.botaoGrad21.TabIndex = 4013;
            this.botaoGrad21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            toolTip1.SetToolTip(this.botaoGrad21, "Pesquisa o tomador");
            this.botaoGrad21.UseVisualStyleBackColor = false;
            // 
            // txtNifFornec
            // 
            this.txtNifFornec.BackColor = System.Drawing.SystemColors.Window;
            this.txtNifFornec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNifFornec.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNifFornec.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtNifFornec.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNifFornec.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtNifFornec.Location = new System.Drawing.Point(618, 136);
            this.txtNifFornec.MaxLength = 40;
            this.txtNifFornec.Name = "txtNifFornec";
            this.txtNifFornec.Size = new System.Drawing.Size(68, 18);
            this.txtNifFornec.TabIndex = 377;
            this.txtNifFornec.Tipo = TextBox_global.TipoValida.Texto_;
            toolTip1.SetToolTip(this.txtNifFornec, "CEP do Cliente");
            // 
            // txtCaepfFornec
            // 
            this.txtCaepfFornec.BackColor = System.Drawing.Color.SkyBlue;
            this.txtCaepfFornec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaepfFornec.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCaepfFornec.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCaepfFornec.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaepfFornec.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCaepfFornec.Location = new System.Drawing.Point(516, 136);
            this.txtCaepfFornec.MaxLength = 40;
            this.txtCaepfFornec.Name = "txtCaepfFornec";
            this.txtCaepfFornec.Size = new System.Drawing.Size(96, 18);
            this.txtCaepfFornec.TabIndex = 381;
            this.txtCaepfFornec.Tipo = TextBox_global.TipoValida.Texto_;
            toolTip1.SetToolTip(this.txtCaepfFornec, "CEP do Cliente");
            // 
            // txtValorBenefMunicipal
            // 
            this.txtValorBenefMunicipal.BackColor = System.Drawing.Color.White;
            this.txtValorBenefMunicipal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValorBenefMunicipal.casas_decimais_manual = false;
            this.txtValorBenefMunicipal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorBenefMunicipal.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtValorBenefMunicipal.Location = new System.Drawing.Point(535, 36);
            this.txtValorBenefMunicipal.Name = "txtValorBenefMunicipal";
            this.txtValorBenefMunicipal.numero_casas_decimais_manual = ((byte)(2));
            this.txtValorBenefMunicipal.Size = new System.Drawing.Size(98, 21);
            this.txtValorBenefMunicipal.TabIndex = 349;
            this.txtValorBenefMunicipal.Text = "0,00";
            this.txtValorBenefMunicipal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtValorBenefMunicipal, "Desconto Incondicionado");
            // 
            // cbTpBenefMunicipal
            // 
            this.cbTpBenefMunicipal.BackColor = System.Drawing.Color.Gainsboro;
            this.cbTpBenefMunicipal.DropDownHeight = 200;
            this.cbTpBenefMunicipal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTpBenefMunicipal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTpBenefMunicipal.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTpBenefMunicipal.FormattingEnabled = true;
            this.cbTpBenefMunicipal.IntegralHeight = false;
            this.cbTpBenefMunicipal.Items.AddRange(new object[] {
            "0- Nenhum",
            "1- Isenção",
            "2- Redução da BC em \'ppBM\' %",
            "3- Redução da BC em R$ \'vInfoBM\' ",
            "4- Alíquota Diferenciada de \'aliqDifBM\' %"});
            this.cbTpBenefMunicipal.Location = new System.Drawing.Point(444, 42);
            this.cbTpBenefMunicipal.Name = "cbTpBenefMunicipal";
            this.cbTpBenefMunicipal.Size = new System.Drawing.Size(158, 21);
            this.cbTpBenefMunicipal.TabIndex = 351;
            this.cbTpBenefMunicipal.Tag = "";
            toolTip1.SetToolTip(this.cbTpBenefMunicipal, "ISS Retido");
            this.cbTpBenefMunicipal.Visible = false;
            this.cbTpBenefMunicipal.SelectionChangeCommitted += new System.EventHandler(this.cbTpBenefMunicipal_SelectionChangeCommitted);
            // 
            // txtCaepfIntermed
            // 
            this.txtCaepfIntermed.BackColor = System.Drawing.Color.SkyBlue;
            this.txtCaepfIntermed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaepfIntermed.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCaepfIntermed.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCaepfIntermed.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaepfIntermed.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCaepfIntermed.Location = new System.Drawing.Point(519, 114);
            this.txtCaepfIntermed.MaxLength = 40;
            this.txtCaepfIntermed.Name = "txtCaepfIntermed";
            this.txtCaepfIntermed.Size = new System.Drawing.Size(96, 18);
            this.txtCaepfIntermed.TabIndex = 402;
            this.txtCaepfIntermed.Tipo = TextBox_global.TipoValida.Texto_;
            toolTip1.SetToolTip(this.txtCaepfIntermed, "CEP do Cliente");
            // 
            // txtCaepfTomador
            // 
            this.txtCaepfTomador.BackColor = System.Drawing.Color.SkyBlue;
            this.txtCaepfTomador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaepfTomador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCaepfTomador.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCaepfTomador.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaepfTomador.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCaepfTomador.Location = new System.Drawing.Point(518, 117);
            this.txtCaepfTomador.MaxLength = 14;
            this.txtCaepfTomador.Name = "txtCaepfTomador";
            this.txtCaepfTomador.Size = new System.Drawing.Size(96, 18);
            this.txtCaepfTomador.TabIndex = 383;
            this.txtCaepfTomador.Tipo = TextBox_global.TipoValida.Texto_;
            toolTip1.SetToolTip(this.txtCaepfTomador, "CEP do Cliente");
            this.txtCaepfTomador.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtReducaoIBSCBSGov
            // 
            this.txtReducaoIBSCBSGov.BackColor = System.Drawing.Color.White;
            this.txtReducaoIBSCBSGov.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReducaoIBSCBSGov.casas_decimais_manual = false;
            this.txtReducaoIBSCBSGov.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReducaoIBSCBSGov.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtReducaoIBSCBSGov.Location = new System.Drawing.Point(744, 63);
            this.txtReducaoIBSCBSGov.MaxLength = 6;
            this.txtReducaoIBSCBSGov.Name = "txtReducaoIBSCBSGov";
            this.txtReducaoIBSCBSGov.numero_casas_decimais_manual = ((byte)(2));
            this.txtReducaoIBSCBSGov.Size = new System.Drawing.Size(74, 21);
            this.txtReducaoIBSCBSGov.TabIndex = 359;
            this.txtReducaoIBSCBSGov.Text = "0,00";
            this.txtReducaoIBSCBSGov.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtReducaoIBSCBSGov, "Alíquota do INSS");
            // 
            // txtPercIBSUF
            // 
            this.txtPercIBSUF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPercIBSUF.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.uma_casas;
            this.txtPercIBSUF.casas_decimais_manual = false;
            this.txtPercIBSUF.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPercIBSUF.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtPercIBSUF.Location = new System.Drawing.Point(8, 109);
            this.txtPercIBSUF.Name = "txtPercIBSUF";
            this.txtPercIBSUF.numero_casas_decimais_manual = ((byte)(2));
            this.txtPercIBSUF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPercIBSUF.Size = new System.Drawing.Size(82, 21);
            this.txtPercIBSUF.TabIndex = 361;
            this.txtPercIBSUF.Text = "0,000";
            toolTip1.SetToolTip(this.txtPercIBSUF, "Alíquota do IBS de competência das UF ");
            // 
            // txtPercIBSMun
            // 
            this.txtPercIBSMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPercIBSMun.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.uma_casas;
            this.txtPercIBSMun.casas_decimais_manual = false;
            this.txtPercIBSMun.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPercIBSMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtPercIBSMun.Location = new System.Drawing.Point(169, 109);
            this.txtPercIBSMun.Name = "txtPercIBSMun";
            this.txtPercIBSMun.numero_casas_decimais_manual = ((byte)(2));
            this.txtPercIBSMun.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPercIBSMun.Size = new System.Drawing.Size(82, 21);
            this.txtPercIBSMun.TabIndex = 363;
            this.txtPercIBSMun.Text = "0,000";
            toolTip1.SetToolTip(this.txtPercIBSMun, "Alíquota do IBS de competência do Município");
            // 
            // txtPercCBS
            // 
            this.txtPercCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPercCBS.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.uma_casas;
            this.txtPercCBS.casas_decimais_manual = false;
            this.txtPercCBS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPercCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtPercCBS.Location = new System.Drawing.Point(332, 109);
            this.txtPercCBS.Name = "txtPercCBS";
            this.txtPercCBS.numero_casas_decimais_manual = ((byte)(2));
            this.txtPercCBS.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtPercCBS.Size = new System.Drawing.Size(82, 21);
            this.txtPercCBS.TabIndex = 365;
            this.txtPercCBS.Text = "0,000";
            toolTip1.SetToolTip(this.txtPercCBS, "Alíquota da CBS");
            // 
            // cbCategServico
            // 
            this.cbCategServico.BackColor = System.Drawing.Color.Gainsboro;
            this.cbCategServico.DropDownHeight = 200;
            this.cbCategServico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategServico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCategServico.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbCategServico.FormattingEnabled = true;
            this.cbCategServico.IntegralHeight = false;
            this.cbCategServico.Items.AddRange(new object[] {
            "0 - Nenhum",
            "1 - Locação",
            "2 - Sublocação",
            "3 - Arrendamento",
            "4 - Direito de passagem",
            "5 - Permissão de uso"});
            this.cbCategServico.Location = new System.Drawing.Point(6, 138);
            this.cbCategServico.Name = "cbCategServico";
            this.cbCategServico.Size = new System.Drawing.Size(158, 21);
            this.cbCategServico.TabIndex = 354;
            this.cbCategServico.Tag = "";
            toolTip1.SetToolTip(this.cbCategServico, "ISS Retido");
            this.cbCategServico.Validating += new System.ComponentModel.CancelEventHandler(this.ValidarNFSe);
            // 
            // cbTipoObjetoServico
            // 
            this.cbTipoObjetoServico.BackColor = System.Drawing.Color.Gainsboro;
            this.cbTipoObjetoServico.DropDownHeight = 200;
            this.cbTipoObjetoServico.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoObjetoServico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoObjetoServico.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTipoObjetoServico.FormattingEnabled = true;
            this.cbTipoObjetoServico.IntegralHeight = false;
            this.cbTipoObjetoServico.Items.AddRange(new object[] {
            "0 - Nenhum",
            "1 - Ferrovia",
            "2 - Rodovia",
            "3 - Postes",
            "4 - Cabos",
            "5 - Dutos",
            "6 - Condutos de qualquer natureza"});
            this.cbTipoObjetoServico.Location = new System.Drawing.Point(173, 138);
            this.cbTipoObjetoServico.Name = "cbTipoObjetoServico";
            this.cbTipoObjetoServico.Size = new System.Drawing.Size(158, 21);
            this.cbTipoObjetoServico.TabIndex = 356;
            this.cbTipoObjetoServico.Tag = "";
            toolTip1.SetToolTip(this.cbTipoObjetoServico, "ISS Retido");
            this.cbTipoObjetoServico.Validating += new System.ComponentModel.CancelEventHandler(this.ValidarNFSe);
            // 
            // txtInformCompl
            // 
            this.txtInformCompl.BackColor = System.Drawing.Color.SkyBlue;
            this.txtInformCompl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInformCompl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInformCompl.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtInformCompl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInformCompl.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtInformCompl.Location = new System.Drawing.Point(0, 55);
            this.txtInformCompl.MaxLength = 2000;
            this.txtInformCompl.Multiline = true;
            this.txtInformCompl.Name = "txtInformCompl";
            this.txtInformCompl.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInformCompl.Size = new System.Drawing.Size(838, 74);
            this.txtInformCompl.TabIndex = 376;
            toolTip1.SetToolTip(this.txtInformCompl, "Discriminação do Serviço da Prefeitura");
            // 
            // txtDescServico
            // 
            this.txtDescServico.BackColor = System.Drawing.Color.SkyBlue;
            this.txtDescServico.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescServico.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDescServico.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtDescServico.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDescServico.ForeColor = System.Drawing.Color.DodgerBlue;
            this.txtDescServico.Location = new System.Drawing.Point(0, 0);
            this.txtDescServico.MaxLength = 1000;
            this.txtDescServico.Multiline = true;
            this.txtDescServico.Name = "txtDescServico";
            this.txtDescServico.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescServico.Size = new System.Drawing.Size(848, 74);
            this.txtDescServico.TabIndex = 317;
            toolTip1.SetToolTip(this.txtDescServico, "Discriminação do Serviço da Prefeitura");
            // 
            // txtReducaoIBSUf
            // 
            this.txtReducaoIBSUf.BackColor = System.Drawing.Color.White;
            this.txtReducaoIBSUf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReducaoIBSUf.casas_decimais_manual = false;
            this.txtReducaoIBSUf.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReducaoIBSUf.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtReducaoIBSUf.Location = new System.Drawing.Point(94, 109);
            this.txtReducaoIBSUf.MaxLength = 6;
            this.txtReducaoIBSUf.Name = "txtReducaoIBSUf";
            this.txtReducaoIBSUf.numero_casas_decimais_manual = ((byte)(2));
            this.txtReducaoIBSUf.Size = new System.Drawing.Size(65, 21);
            this.txtReducaoIBSUf.TabIndex = 367;
            this.txtReducaoIBSUf.Text = "0,00";
            this.txtReducaoIBSUf.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtReducaoIBSUf, "Alíquota do INSS");
            // 
            // txtReducaoIBSMun
            // 
            this.txtReducaoIBSMun.BackColor = System.Drawing.Color.White;
            this.txtReducaoIBSMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReducaoIBSMun.casas_decimais_manual = false;
            this.txtReducaoIBSMun.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReducaoIBSMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtReducaoIBSMun.Location = new System.Drawing.Point(261, 109);
            this.txtReducaoIBSMun.MaxLength = 6;
            this.txtReducaoIBSMun.Name = "txtReducaoIBSMun";
            this.txtReducaoIBSMun.numero_casas_decimais_manual = ((byte)(2));
            this.txtReducaoIBSMun.Size = new System.Drawing.Size(65, 21);
            this.txtReducaoIBSMun.TabIndex = 369;
            this.txtReducaoIBSMun.Text = "0,00";
            this.txtReducaoIBSMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtReducaoIBSMun, "Alíquota do INSS");
            // 
            // txtReducaoCBS
            // 
            this.txtReducaoCBS.BackColor = System.Drawing.Color.White;
            this.txtReducaoCBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReducaoCBS.casas_decimais_manual = false;
            this.txtReducaoCBS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReducaoCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtReducaoCBS.Location = new System.Drawing.Point(420, 109);
            this.txtReducaoCBS.MaxLength = 6;
            this.txtReducaoCBS.Name = "txtReducaoCBS";
            this.txtReducaoCBS.numero_casas_decimais_manual = ((byte)(2));
            this.txtReducaoCBS.Size = new System.Drawing.Size(65, 21);
            this.txtReducaoCBS.TabIndex = 371;
            this.txtReducaoCBS.Text = "0,00";
            this.txtReducaoCBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtReducaoCBS, "Alíquota do INSS");
            // 
            // txtCaepfPrestador
            // 
            this.txtCaepfPrestador.BackColor = System.Drawing.Color.SkyBlue;
            this.txtCaepfPrestador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaepfPrestador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCaepfPrestador.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtCaepfPrestador.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCaepfPrestador.ForeColor = System.Drawing.Color.White;
            this.txtCaepfPrestador.Location = new System.Drawing.Point(13, 118);
            this.txtCaepfPrestador.MaxLength = 14;
            this.txtCaepfPrestador.Name = "txtCaepfPrestador";
            this.txtCaepfPrestador.Size = new System.Drawing.Size(96, 18);
            this.txtCaepfPrestador.TabIndex = 389;
            this.txtCaepfPrestador.Tipo = TextBox_global.TipoValida.Texto_;
            toolTip1.SetToolTip(this.txtCaepfPrestador, "CEP do Cliente");
            this.txtCaepfPrestador.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtNIFPrestador
            // 
            this.txtNIFPrestador.BackColor = System.Drawing.SystemColors.Window;
            this.txtNIFPrestador.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNIFPrestador.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNIFPrestador.Cor_padrao = System.Drawing.SystemColors.Window;
            this.txtNIFPrestador.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNIFPrestador.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtNIFPrestador.Location = new System.Drawing.Point(121, 118);
            this.txtNIFPrestador.MaxLength = 40;
            this.txtNIFPrestador.Name = "txtNIFPrestador";
            this.txtNIFPrestador.Size = new System.Drawing.Size(68, 18);
            this.txtNIFPrestador.TabIndex = 385;
            this.txtNIFPrestador.Tipo = TextBox_global.TipoValida.Texto_;
            toolTip1.SetToolTip(this.txtNIFPrestador, "CEP do Cliente");
            this.txtNIFPrestador.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // txtVlrRedBenfMun
            // 
            this.txtVlrRedBenfMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVlrRedBenfMun.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.uma_casas;
            this.txtVlrRedBenfMun.casas_decimais_manual = false;
            this.txtVlrRedBenfMun.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVlrRedBenfMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtVlrRedBenfMun.Location = new System.Drawing.Point(403, 35);
            this.txtVlrRedBenfMun.Name = "txtVlrRedBenfMun";
            this.txtVlrRedBenfMun.numero_casas_decimais_manual = ((byte)(2));
            this.txtVlrRedBenfMun.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtVlrRedBenfMun.Size = new System.Drawing.Size(112, 21);
            this.txtVlrRedBenfMun.TabIndex = 382;
            this.txtVlrRedBenfMun.Text = "0,000";
            toolTip1.SetToolTip(this.txtVlrRedBenfMun, "Alíquota da CBS");
            // 
            // txtAliqBenefMun
            // 
            this.txtAliqBenefMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliqBenefMun.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.uma_casas;
            this.txtAliqBenefMun.casas_decimais_manual = false;
            this.txtAliqBenefMun.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliqBenefMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliqBenefMun.Location = new System.Drawing.Point(264, 33);
            this.txtAliqBenefMun.Name = "txtAliqBenefMun";
            this.txtAliqBenefMun.numero_casas_decimais_manual = ((byte)(2));
            this.txtAliqBenefMun.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAliqBenefMun.Size = new System.Drawing.Size(112, 21);
            this.txtAliqBenefMun.TabIndex = 384;
            this.txtAliqBenefMun.Text = "0,000";
            toolTip1.SetToolTip(this.txtAliqBenefMun, "Alíquota da CBS");
            // 
            // txtPDeducaoReducao
            // 
            this.txtPDeducaoReducao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPDeducaoReducao.casas_decimais_manual = false;
            this.txtPDeducaoReducao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPDeducaoReducao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtPDeducaoReducao.Location = new System.Drawing.Point(361, 276);
            this.txtPDeducaoReducao.Name = "txtPDeducaoReducao";
            this.txtPDeducaoReducao.numero_casas_decimais_manual = ((byte)(2));
            this.txtPDeducaoReducao.Size = new System.Drawing.Size(103, 21);
            this.txtPDeducaoReducao.TabIndex = 330;
            this.txtPDeducaoReducao.Text = "0,00";
            this.txtPDeducaoReducao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtPDeducaoReducao, "Valor da Dedução");
            this.txtPDeducaoReducao.Validating += new System.ComponentModel.CancelEventHandler(this.ChamandoValidacao_Validating);
            // 
            // cbTipoImunidadeIss
            // 
            this.cbTipoImunidadeIss.BackColor = System.Drawing.Color.Gainsboro;
            this.cbTipoImunidadeIss.DropDownHeight = 200;
            this.cbTipoImunidadeIss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoImunidadeIss.DropDownWidth = 100;
            this.cbTipoImunidadeIss.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTipoImunidadeIss.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbTipoImunidadeIss.FormattingEnabled = true;
            this.cbTipoImunidadeIss.IntegralHeight = false;
            this.cbTipoImunidadeIss.Items.AddRange(new object[] {
            "",
            "0 - Imunidade (tipo não informado na nota de origem)",
            "1 - Patrimônio, renda ou serviços, uns dos outros ",
            "2 - Templos de qualquer culto ",
            "2 - Entidades religiosas e templos de qualquer culto, inclusive suas organizações" +
                " assistenciais e beneficentes",
            resources.GetString("cbTipoImunidadeIss.Items"),
            "4 - Livros, jornais, periódicos e o papel destinado a sua impressão",
            resources.GetString("cbTipoImunidadeIss.Items1")});
            this.cbTipoImunidadeIss.Location = new System.Drawing.Point(252, 83);
            this.cbTipoImunidadeIss.Name = "cbTipoImunidadeIss";
            this.cbTipoImunidadeIss.Size = new System.Drawing.Size(176, 21);
            this.cbTipoImunidadeIss.TabIndex = 341;
            this.cbTipoImunidadeIss.Tag = "";
            toolTip1.SetToolTip(this.cbTipoImunidadeIss, "ISS Retido");
            this.cbTipoImunidadeIss.SelectionChangeCommitted += new System.EventHandler(this.cbTipoImunidadeIss_SelectionChangeCommitted);
            this.cbTipoImunidadeIss.Validating += new System.ComponentModel.CancelEventHandler(this.ValidarNFSe);
            // 
            // cbCodClassCredPreIBSCBS
            // 
            this.cbCodClassCredPreIBSCBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbCodClassCredPreIBSCBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodClassCredPreIBSCBS.DropDownWidth = 1000;
            this.cbCodClassCredPreIBSCBS.Enabled = false;
            this.cbCodClassCredPreIBSCBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCodClassCredPreIBSCBS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCodClassCredPreIBSCBS.ForeColor = System.Drawing.Color.Navy;
            this.cbCodClassCredPreIBSCBS.FormattingEnabled = true;
            this.cbCodClassCredPreIBSCBS.Items.AddRange(new object[] {
            "0 - Nenhum",
            "1 - Aquisição de Produtor Rural não contribuinte",
            "2 - Tomador de serviço de transporte de TAC PF não contrib",
            "3 - Aquisição de pessoa física com destino a reciclagem",
            "4 - Aquisição de bens móveis de PF não contrib. para revenda (veículos / brechó)",
            "5 - Regime opcional para cooperativa"});
            this.cbCodClassCredPreIBSCBS.Location = new System.Drawing.Point(172, 64);
            this.cbCodClassCredPreIBSCBS.Name = "cbCodClassCredPreIBSCBS";
            this.cbCodClassCredPreIBSCBS.Size = new System.Drawing.Size(271, 21);
            this.cbCodClassCredPreIBSCBS.TabIndex = 390;
            toolTip1.SetToolTip(this.cbCodClassCredPreIBSCBS, "Código de Classificação Tributária do IBS e CBS ");
            // 
            // txtDifIBSEstadual
            // 
            this.txtDifIBSEstadual.BackColor = System.Drawing.Color.White;
            this.txtDifIBSEstadual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDifIBSEstadual.casas_decimais_manual = false;
            this.txtDifIBSEstadual.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDifIBSEstadual.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtDifIBSEstadual.Location = new System.Drawing.Point(502, 109);
            this.txtDifIBSEstadual.MaxLength = 6;
            this.txtDifIBSEstadual.Name = "txtDifIBSEstadual";
            this.txtDifIBSEstadual.numero_casas_decimais_manual = ((byte)(2));
            this.txtDifIBSEstadual.Size = new System.Drawing.Size(65, 21);
            this.txtDifIBSEstadual.TabIndex = 393;
            this.txtDifIBSEstadual.Text = "0,00";
            this.txtDifIBSEstadual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtDifIBSEstadual, "Alíquota do INSS");
            // 
            // txtDifIBSMun
            // 
            this.txtDifIBSMun.BackColor = System.Drawing.Color.White;
            this.txtDifIBSMun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDifIBSMun.casas_decimais_manual = false;
            this.txtDifIBSMun.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDifIBSMun.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtDifIBSMun.Location = new System.Drawing.Point(589, 109);
            this.txtDifIBSMun.MaxLength = 6;
            this.txtDifIBSMun.Name = "txtDifIBSMun";
            this.txtDifIBSMun.numero_casas_decimais_manual = ((byte)(2));
            this.txtDifIBSMun.Size = new System.Drawing.Size(65, 21);
            this.txtDifIBSMun.TabIndex = 395;
            this.txtDifIBSMun.Text = "0,00";
            this.txtDifIBSMun.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtDifIBSMun, "Alíquota do INSS");
            // 
            // txtDifIBS
            // 
            this.txtDifIBS.BackColor = System.Drawing.Color.White;
            this.txtDifIBS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDifIBS.casas_decimais_manual = false;
            this.txtDifIBS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDifIBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtDifIBS.Location = new System.Drawing.Point(679, 109);
            this.txtDifIBS.MaxLength = 6;
            this.txtDifIBS.Name = "txtDifIBS";
            this.txtDifIBS.numero_casas_decimais_manual = ((byte)(2));
            this.txtDifIBS.Size = new System.Drawing.Size(65, 21);
            this.txtDifIBS.TabIndex = 397;
            this.txtDifIBS.Text = "0,00";
            this.txtDifIBS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtDifIBS, "Alíquota do INSS");
            // 
            // txtVDeducaoReducao
            // 
            this.txtVDeducaoReducao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVDeducaoReducao.casas_decimais_manual = false;
            this.txtVDeducaoReducao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVDeducaoReducao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtVDeducaoReducao.Location = new System.Drawing.Point(470, 276);
            this.txtVDeducaoReducao.Name = "txtVDeducaoReducao";
            this.txtVDeducaoReducao.numero_casas_decimais_manual = ((byte)(2));
            this.txtVDeducaoReducao.Size = new System.Drawing.Size(103, 21);
            this.txtVDeducaoReducao.TabIndex = 382;
            this.txtVDeducaoReducao.Text = "0,00";
            this.txtVDeducaoReducao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtVDeducaoReducao, "Valor da Dedução");
            // 
            // txtIBSUFPadrao
            // 
            this.txtIBSUFPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIBSUFPadrao.casas_decimais_manual = false;
            this.txtIBSUFPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIBSUFPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtIBSUFPadrao.Location = new System.Drawing.Point(94, 196);
            this.txtIBSUFPadrao.MaxLength = 6;
            this.txtIBSUFPadrao.Name = "txtIBSUFPadrao";
            this.txtIBSUFPadrao.numero_casas_decimais_manual = ((byte)(2));
            this.txtIBSUFPadrao.Size = new System.Drawing.Size(56, 21);
            this.txtIBSUFPadrao.TabIndex = 363;
            this.txtIBSUFPadrao.Text = "0,00";
            this.txtIBSUFPadrao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtIBSUFPadrao, "Percentual do CSLL padrão");
            // 
            // txtCBSPadrao
            // 
            this.txtCBSPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCBSPadrao.casas_decimais_manual = false;
            this.txtCBSPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCBSPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtCBSPadrao.Location = new System.Drawing.Point(94, 250);
            this.txtCBSPadrao.MaxLength = 6;
            this.txtCBSPadrao.Name = "txtCBSPadrao";
            this.txtCBSPadrao.numero_casas_decimais_manual = ((byte)(2));
            this.txtCBSPadrao.Size = new System.Drawing.Size(56, 21);
            this.txtCBSPadrao.TabIndex = 365;
            this.txtCBSPadrao.Text = "0,00";
            this.txtCBSPadrao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtCBSPadrao, "Percentual do CSLL padrão");
            // 
            // txtIBSMunPadrao
            // 
            this.txtIBSMunPadrao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIBSMunPadrao.casas_decimais_manual = false;
            this.txtIBSMunPadrao.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIBSMunPadrao.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtIBSMunPadrao.Location = new System.Drawing.Point(94, 223);
            this.txtIBSMunPadrao.MaxLength = 6;
            this.txtIBSMunPadrao.Name = "txtIBSMunPadrao";
            this.txtIBSMunPadrao.numero_casas_decimais_manual = ((byte)(2));
            this.txtIBSMunPadrao.Size = new System.Drawing.Size(56, 21);
            this.txtIBSMunPadrao.TabIndex = 367;
            this.txtIBSMunPadrao.Text = "0,00";
            this.txtIBSMunPadrao.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            toolTip1.SetToolTip(this.txtIBSMunPadrao, "Percentual do CSLL padrão");
            // 
            // cbIndicOpFornIBSCBS
            // 
            this.cbIndicOpFornIBSCBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbIndicOpFornIBSCBS.DropDownHeight = 200;
            this.cbIndicOpFornIBSCBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIndicOpFornIBSCBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbIndicOpFornIBSCBS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.cbIndicOpFornIBSCBS.FormattingEnabled = true;
            this.cbIndicOpFornIBSCBS.IntegralHeight = false;
            this.cbIndicOpFornIBSCBS.Items.AddRange(new object[] {
                "020101 - Operação com bem imóvel, bem imaterial, inclusive direito,  relacionada a bem imóvel",
                "020201 - Serviço prestado fisicamente sobre bem imóvel",
                "020301 - Serviço de administração e intermediação de bem imóvel",
                "030101 - Serviço prestado fisicamente sobre a pessoa ou fruído presencialmente por pessoa física",
                "030102 - Serviço prestado fisicamente sobre a pessoa ou fruído presencialmente por pessoa física",
                "030103 - Serviço prestado fisicamente sobre a pessoa ou fruído presencialmente por pessoa física",
                "030104 - Serviço prestado fisicamente sobre a pessoa ou fruído presencialmente por pessoa física",
                "040101 - Serviço de planejamento, organização e administração de feiras, exposições, congressos, esp" +
                    "etáculos, exibições e congêneres",
                "050101 - Serviço prestado fisicamente sobre bem móvel material",
                "050102 - Serviço prestado fisicamente sobre bem móvel material",
                "050103 - Serviço prestado fisicamente sobre bem móvel material",
                "050104 - Serviço prestado fisicamente sobre bem móvel material",
                "050201 - Serviços portuários",
                "060101 - Serviço de transporte de passageiros",
                "070101 - Serviço de transporte de carga",
                "070102 - Serviço de transporte de carga",
                "080101 - Serviço de exploração de via",
                "100101 - Cessão de espaço para prestação de serviços publicitários, em operações onero" +
                    "sas (4)",
                "100102 - Cessão de espaço para prestação de serviços publicitários, em operações onero" +
                    "sas (4)",
                "100201 - Cessão de espaço para prestação de serviços publicitários, em operações não " +
                    "onerosas (4)",
                "100301 - Demais serviços, em operações onerosas",
                "100302 - Demais serviços, em operações onerosas",
                "100401 - Demais serviços, em operações não onerosas",
                "100501 - Demais bens móveis imateriais, inclusive direitos, em operações onerosas",
                "100502 - Demais bens móveis imateriais, inclusive direitos, em operações onerosas",
                "100601 - Demais bens móveis imateriais, inclusive direitos, em operações não oneros" +
                    "as"});
            this.cbIndicOpFornIBSCBS.Location = new System.Drawing.Point(340, 88);
            this.cbIndicOpFornIBSCBS.Name = "cbIndicOpFornIBSCBS";
            this.cbIndicOpFornIBSCBS.Size = new System.Drawing.Size(158, 21);
            this.cbIndicOpFornIBSCBS.TabIndex = 358;
            this.cbIndicOpFornIBSCBS.Tag = "";
            toolTip1.SetToolTip(this.cbIndicOpFornIBSCBS, "ISS Retido");
            this.cbIndicOpFornIBSCBS.Visible = false;
            // 
            // cbClassCBSIBS
            // 
            this.cbClassCBSIBS.BackColor = System.Drawing.Color.Gainsboro;
            this.cbClassCBSIBS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClassCBSIBS.DropDownWidth = 1000;
            this.cbClassCBSIBS.Enabled = false;
            this.cbClassCBSIBS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbClassCBSIBS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbClassCBSIBS.ForeColor = System.Drawing.Color.Navy;
            this.cbClassCBSIBS.FormattingEnabled = true;
        }
    }
}
