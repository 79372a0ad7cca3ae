namespace nota
{
public partial class Ge_79_60 : Meus_Controles.Form_pai3
{
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ds = new System.Data.DataSet();
            this.dtICMSUFDest = new System.Data.DataTable();
            this.bs = new System.Windows.Forms.BindingSource(this.components);
            this.gridItens = new Meus_Controles.Grid3();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPerComPob = new Meus_Controles.TextBox_Monetario();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtICMSInter = new Meus_Controles.TextBox_Monetario();
            this.txtProvIcms = new Meus_Controles.TextBox_Monetario();
            this.txtAliqInterna = new Meus_Controles.TextBox_Monetario();
            this.txtpFCPUFDest = new Meus_Controles.TextBox_Monetario();
            this.txtvBCFCPUFDest = new Meus_Controles.TextBox_Monetario();
            this.txtpICMSUFDest = new Meus_Controles.TextBox_Monetario();
            this.txtvFCPICMS_Valor = new Meus_Controles.TextBox_Monetario();
            this.txtvBCFCPICMS = new Meus_Controles.TextBox_Monetario();
            this.txtvFCPICMSPerc = new Meus_Controles.TextBox_Monetario();
            this.txtFCPValorICMS_ST = new Meus_Controles.TextBox_Monetario();
            this.txtFCPBCICMS_ST = new Meus_Controles.TextBox_Monetario();
            this.txtFCPPerICMS_ST = new Meus_Controles.TextBox_Monetario();
            this.txtFCPValorRet = new Meus_Controles.TextBox_Monetario();
            this.txtFCPBCRetido = new Meus_Controles.TextBox_Monetario();
            this.txtFCPPerRetido = new Meus_Controles.TextBox_Monetario();
            this.txtpSt = new Meus_Controles.TextBox_Monetario();
            this.txtpICMSInter = new Meus_Controles.TextBox_Monetario();
            this.txtpICMSInterPart = new Meus_Controles.TextBox_Monetario();
            this.txtvBCUFDest = new Meus_Controles.TextBox_Monetario();
            this.txtvFCPUFDest = new Meus_Controles.TextBox_Monetario();
            this.txtvICMSUFDest = new Meus_Controles.TextBox_Monetario();
            this.txtvICMSUFRemet = new Meus_Controles.TextBox_Monetario();
            this.txtICMSVenda = new Meus_Controles.TextBox_Monetario();
            this.txtpICMSEfet = new Meus_Controles.TextBox_Monetario();
            this.txtpRedBCEfet = new Meus_Controles.TextBox_Monetario();
            this.txtvBCEfet = new Meus_Controles.TextBox_Monetario();
            this.txtvICMSEfet = new Meus_Controles.TextBox_Monetario();
            this.txtValICMSSub = new Meus_Controles.TextBox_Monetario();
            this.txtBCSTRetido = new Meus_Controles.TextBox_Monetario();
            this.txtvICMSSTRet = new Meus_Controles.TextBox_Monetario();
            this.txtvFCPEfet = new Meus_Controles.TextBox_Monetario();
            this.txtpFCPDif = new Meus_Controles.TextBox_Monetario();
            this.txtvFCPDif = new Meus_Controles.TextBox_Monetario();
            this.txtvICMSSTDeson = new Meus_Controles.TextBox_Monetario();
            this.cbmotDesICMSST = new System.Windows.Forms.ComboBox();
            this.txtValorICMSDesonerado = new Meus_Controles.TextBox_Monetario();
            this.cbMotivoICMSDes = new System.Windows.Forms.ComboBox();
            this.txtICMSDeson = new Meus_Controles.TextBox_Monetario();
            this.txtvCredPresumido = new Meus_Controles.TextBox_Monetario();
            this.txtpCredPresumido = new Meus_Controles.TextBox_Monetario();
            this.cbindDeduzDeson = new System.Windows.Forms.ComboBox();
            this.txtvCredPresIBS = new Meus_Controles.TextBox_Monetario();
            this.txtpCredPresIBS = new Meus_Controles.TextBox_Monetario();
            this.txtvCredPresCBS = new Meus_Controles.TextBox_Monetario();
            this.txtpCredPresCBS = new Meus_Controles.TextBox_Monetario();
            this.cbCredPresIBS = new System.Windows.Forms.ComboBox();
            this.cbtpCredPresIBSZFM = new System.Windows.Forms.ComboBox();
            this.txtvCredPresIBSZFM = new Meus_Controles.TextBox_Monetario();
            this.txtpCredPresZFM = new Meus_Controles.TextBox_Monetario();
            this.txtValorIBSTransfCred = new Meus_Controles.TextBox_Monetario();
            this.txtValorCBSTransfCred = new Meus_Controles.TextBox_Monetario();
            this.txtDevTribIBSUF = new Meus_Controles.TextBox_Monetario();
            this.txtDevTribIBSMunic = new Meus_Controles.TextBox_Monetario();
            this.txtDevTribCBS = new Meus_Controles.TextBox_Monetario();
            this.txtvCredPresCondSusCBS = new Meus_Controles.TextBox_Monetario();
            this.txtvCredPresCondSusIBS = new Meus_Controles.TextBox_Monetario();
            this.txtpAliqEfetRegIBSMun = new Meus_Controles.TextBox_Monetario();
            this.txtpAliqEfetRegIBSUF = new Meus_Controles.TextBox_Monetario();
            this.txtvTribRegIBSUF = new Meus_Controles.TextBox_Monetario();
            this.txtvTribRegIBSMun = new Meus_Controles.TextBox_Monetario();
            this.txtvTribRegCBS = new Meus_Controles.TextBox_Monetario();
            this.txtpAliqEfetRegCBS = new Meus_Controles.TextBox_Monetario();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblInfAdPro = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ckCalcMan = new Meus_Controles.checkbox_padrao(this.components);
            this.btnSalvar = new Meus_Controles.BotaoGrad2(this.components);
            this.pnFCP = new Meus_Controles.painel_com_bordas(this.components);
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnFCP_ICMS = new Meus_Controles.painel_com_bordas(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.pnFCP_ICMS_ST = new Meus_Controles.painel_com_bordas(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pnFCP_RetAnt = new Meus_Controles.painel_com_bordas(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.pnAliS_CF = new Meus_Controles.painel_com_bordas(this.components);
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.pnICMSV = new Meus_Controles.painel_com_bordas(this.components);
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.pnEfetivo = new Meus_Controles.painel_com_bordas(this.components);
            this.label37 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.pnFCPDif = new Meus_Controles.painel_com_bordas(this.components);
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.pnICMSSTDeson = new Meus_Controles.painel_com_bordas(this.components);
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.pnICMSDeson = new Meus_Controles.painel_com_bordas(this.components);
            this.label47 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabFCPUFDEst = new System.Windows.Forms.TabPage();
            this.tabFCP = new System.Windows.Forms.TabPage();
            this.tabSTRet = new System.Windows.Forms.TabPage();
            this.tabICMSEfetivo = new System.Windows.Forms.TabPage();
            this.tabICMSDesonrado = new System.Windows.Forms.TabPage();
            this.pnIndicaICMSDeson = new Meus_Controles.painel_com_bordas(this.components);
            this.label58 = new System.Windows.Forms.Label();
            this.tabCreditoPresumido = new System.Windows.Forms.TabPage();
            this.pnCredPresZFM = new Meus_Controles.painel_com_bordas(this.components);
            this.label53 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.pnCredPresCBS = new Meus_Controles.painel_com_bordas(this.components);
            this.label76 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.pnCredPresIBS = new Meus_Controles.painel_com_bordas(this.components);
            this.label77 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.pnCredPres = new Meus_Controles.painel_com_bordas(this.components);
            this.lblcCredPresumido = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.tabOutros = new System.Windows.Forms.TabPage();
            this.pnTribReg = new Meus_Controles.painel_com_bordas(this.components);
            this.label83 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.pnDevTrib = new Meus_Controles.painel_com_bordas(this.components);
            this.label75 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.pnTransfCred = new Meus_Controles.painel_com_bordas(this.components);
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.lblInfo = new Meus_Controles.TextBox_global();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescricao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cst_csosn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vBCUFDest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vBCFCPUFDest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pFCPUFDest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pICMSUFDest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pICMSInter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pICMSInterPart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFCPUFDest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vICMSUFDest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vICMSUFRemet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vBCFCP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pFCP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFCP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vBCFCPST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pFCPST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFCPST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vBCFCPSTRet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pFCPSTRet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFCPSTRet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.icms_venda = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.infAdProd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pRedBCEfet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vBCEfet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pICMSEfet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vICMSEfet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vBCSTRet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vICMSSubstituto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vICMSSTRet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vICMSSTDeson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motDesICMSST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pFCPDif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFCPDif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vFCPEfet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vICMSDeson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motDesICMS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCredPresumido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pCredPresumido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vCredPresumido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indDeduzDeson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCredPresumidoIBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pCredPresumidoIBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vCredPresumidoIBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCredPresumidoCBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pCredPresumidoCBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vCredPresumidoCBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vIBSTransfCred = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vCBSTransfCred = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpCredPresIBSZFM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pCredPresZFM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vCredPresIBSZFM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDevTribIBSUF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDevTribIBSMunic = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vDevTribCBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cst_ibs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.class_trib = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vCredPresCondSusIBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vBCCredPres = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vCredPresCondSusCBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pAliqEfetRegIBSUF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vTribRegIBSUF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pAliqEfetRegIBSMun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vTribRegIBSMun = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pAliqEfetRegCBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vTribRegCBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.competApur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vIBSApur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vCBSApur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.painel_com_bordas1 = new Meus_Controles.painel_com_bordas(this.components);
            this.label87 = new System.Windows.Forms.Label();
            this.txtvBCCredPres = new Meus_Controles.TextBox_Monetario();
            this.label63 = new System.Windows.Forms.Label();
            this.painel_com_bordas2 = new Meus_Controles.painel_com_bordas(this.components);
            this.txtIBSApur = new Meus_Controles.TextBox_Monetario();
            this.label85 = new System.Windows.Forms.Label();
            this.txtCBSApur = new Meus_Controles.TextBox_Monetario();
            this.label86 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.txtCompApur = new System.Windows.Forms.MaskedTextBox();
            this.label89 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_info)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtICMSUFDest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridItens)).BeginInit();
            this.pnFCP.SuspendLayout();
            this.pnFCP_ICMS.SuspendLayout();
            this.pnFCP_ICMS_ST.SuspendLayout();
            this.pnFCP_RetAnt.SuspendLayout();
            this.pnAliS_CF.SuspendLayout();
            this.pnICMSV.SuspendLayout();
            this.pnEfetivo.SuspendLayout();
            this.pnFCPDif.SuspendLayout();
            this.pnICMSSTDeson.SuspendLayout();
            this.pnICMSDeson.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabFCPUFDEst.SuspendLayout();
            this.tabFCP.SuspendLayout();
            this.tabSTRet.SuspendLayout();
            this.tabICMSEfetivo.SuspendLayout();
            this.tabICMSDesonrado.SuspendLayout();
            this.pnIndicaICMSDeson.SuspendLayout();
            this.tabCreditoPresumido.SuspendLayout();
            this.pnCredPresZFM.SuspendLayout();
            this.pnCredPresCBS.SuspendLayout();
            this.pnCredPresIBS.SuspendLayout();
            this.pnCredPres.SuspendLayout();
            this.tabOutros.SuspendLayout();
            this.pnTribReg.SuspendLayout();
            this.pnDevTrib.SuspendLayout();
            this.pnTransfCred.SuspendLayout();
            this.painel_com_bordas1.SuspendLayout();
            this.painel_com_bordas2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Controles
            // 
            this.label_Controles.Size = new System.Drawing.Size(291, 18);
            this.label_Controles.Text = "TRIBUTAÇÃO DO ICMS PARA UF DE DESTINO";
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(1034, 45);
            // 
            // ds
            // 
            this.ds.DataSetName = "ds";
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.dtICMSUFDest});
            // 
            // dtICMSUFDest
            // 
            this.dtICMSUFDest.TableName = "dtICMSUFDest";
            // 
            // bs
            // 
            this.bs.DataMember = "dtICMSUFDest";
            this.bs.DataSource = this.ds;
            // 
            // gridItens
            // 
            this.gridItens.AllowUserToAddRows = false;
            this.gridItens.AllowUserToDeleteRows = false;
            this.gridItens.AlternateRowColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.AliceBlue;
            this.gridItens.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.gridItens.AutoGenerateColumns = false;
            this.gridItens.BackgroundColor = System.Drawing.Color.White;
            this.gridItens.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItens.ColumnHeaderCor_Final = System.Drawing.Color.Lavender;
            this.gridItens.ColumnHeaderCor_Inicial = System.Drawing.Color.DodgerBlue;
            this.gridItens.ColumnHeaderForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridItens.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridItens.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCodigo,
            this.colDescricao,
            this.cst_csosn,
            this.vBCUFDest,
            this.vBCFCPUFDest,
            this.pFCPUFDest,
            this.pICMSUFDest,
            this.pICMSInter,
            this.pICMSInterPart,
            this.vFCPUFDest,
            this.vICMSUFDest,
            this.vICMSUFRemet,
            this.vBCFCP,
            this.pFCP,
            this.vFCP,
            this.vBCFCPST,
            this.pFCPST,
            this.vFCPST,
            this.vBCFCPSTRet,
            this.pFCPSTRet,
            this.vFCPSTRet,
            this.icms_venda,
            this.pst,
            this.infAdProd,
            this.pRedBCEfet,
            this.vBCEfet,
            this.pICMSEfet,
            this.vICMSEfet,
            this.vBCSTRet,
            this.vICMSSubstituto,
            this.vICMSSTRet,
            this.vICMSSTDeson,
            this.motDesICMSST,
            this.pFCPDif,
            this.vFCPDif,
            this.vFCPEfet,
            this.vICMSDeson,
            this.motDesICMS,
            this.total,
            this.cCredPresumido,
            this.pCredPresumido,
            this.vCredPresumido,
            this.indDeduzDeson,
            this.cCredPresumidoIBS,
            this.pCredPresumidoIBS,
            this.vCredPresumidoIBS,
            this.cCredPresumidoCBS,
            this.pCredPresumidoCBS,
            this.vCredPresumidoCBS,
            this.vIBSTransfCred,
            this.vCBSTransfCred,
            this.tpCredPresIBSZFM,
            this.pCredPresZFM,
            this.vCredPresIBSZFM,
            this.vDevTribIBSUF,
            this.vDevTribIBSMunic,
            this.vDevTribCBS,
            this.cst_ibs,
            this.class_trib,
            this.vCredPresCondSusIBS,
            this.vBCCredPres,
            this.vCredPresCondSusCBS,
            this.pAliqEfetRegIBSUF,
            this.vTribRegIBSUF,
            this.pAliqEfetRegIBSMun,
            this.vTribRegIBSMun,
            this.pAliqEfetRegCBS,
            this.vTribRegCBS,
            this.competApur,
            this.vIBSApur,
            this.vCBSApur});
            this.gridItens.colunas_decimais = null;
            this.gridItens.colunas_numerico = null;
            this.gridItens.DataSource = this.bs;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridItens.DefaultCellStyle = dataGridViewCellStyle7;
            this.gridItens.EnableHeadersVisualStyles = false;
            this.gridItens.GridColor = System.Drawing.Color.DodgerBlue;
            this.gridItens.Location = new System.Drawing.Point(15, 92);
            this.gridItens.Name = "gridItens";
            this.gridItens.RowHeaderCor_Final = System.Drawing.Color.DodgerBlue;
            this.gridItens.RowHeaderCor_Inicial = System.Drawing.Color.Lavender;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.DeepSkyBlue;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridItens.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.gridItens.RowHeadersWidth = 23;
            this.gridItens.Size = new System.Drawing.Size(1001, 159);
            this.gridItens.TabIndex = 476;
            this.gridItens.texto_maiusculo = true;
            this.gridItens.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridItens_CellClick);
            this.gridItens.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridItens_CellValidating);
            this.gridItens.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridItens_DataError);
            this.gridItens.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gridItens_EditingControlShowing);
            this.gridItens.Scroll += new System.Windows.Forms.ScrollEventHandler(this.gridItens_Scroll);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label13.Location = new System.Drawing.Point(14, 518);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(87, 13);
            this.label13.TabIndex = 477;
            this.label13.Text = "Informação:";
            // 
            // txtPerComPob
            // 
            this.txtPerComPob.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPerComPob.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.Quatro;
            this.txtPerComPob.casas_decimais_manual = true;
            this.txtPerComPob.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPerComPob.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtPerComPob.Location = new System.Drawing.Point(28, 68);
            this.txtPerComPob.Name = "txtPerComPob";
            this.txtPerComPob.numero_casas_decimais_manual = 6;
            this.txtPerComPob.Size = new System.Drawing.Size(110, 18);
            this.txtPerComPob.TabIndex = 487;
            this.txtPerComPob.Text = "0,0000";
            this.txtPerComPob.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtPerComPob, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtPerComPob.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPerComPob_PreviewKeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label2.Location = new System.Drawing.Point(26, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 12);
            this.label2.TabIndex = 488;
            this.label2.Text = "% Comb. Pobreza";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtICMSInter
            // 
            this.txtICMSInter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtICMSInter.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.Quatro;
            this.txtICMSInter.casas_decimais_manual = true;
            this.txtICMSInter.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtICMSInter.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtICMSInter.Location = new System.Drawing.Point(145, 68);
            this.txtICMSInter.Name = "txtICMSInter";
            this.txtICMSInter.numero_casas_decimais_manual = 6;
            this.txtICMSInter.Size = new System.Drawing.Size(110, 18);
            this.txtICMSInter.TabIndex = 489;
            this.txtICMSInter.Text = "0,0000";
            this.txtICMSInter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtICMSInter, "Alíquota interna da UF de destino");
            this.txtICMSInter.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPerComPob_PreviewKeyDown);
            // 
            // txtProvIcms
            // 
            this.txtProvIcms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProvIcms.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.Quatro;
            this.txtProvIcms.casas_decimais_manual = true;
            this.txtProvIcms.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProvIcms.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtProvIcms.Location = new System.Drawing.Point(260, 68);
            this.txtProvIcms.Name = "txtProvIcms";
            this.txtProvIcms.numero_casas_decimais_manual = 6;
            this.txtProvIcms.Size = new System.Drawing.Size(110, 18);
            this.txtProvIcms.TabIndex = 491;
            this.txtProvIcms.Text = "0,0000";
            this.txtProvIcms.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtProvIcms, "Percentual provisório de partilha do ICMS Interestadual");
            this.txtProvIcms.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPerComPob_PreviewKeyDown);
            // 
            // txtAliqInterna
            // 
            this.txtAliqInterna.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAliqInterna.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.Quatro;
            this.txtAliqInterna.casas_decimais_manual = true;
            this.txtAliqInterna.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAliqInterna.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtAliqInterna.Location = new System.Drawing.Point(376, 68);
            this.txtAliqInterna.Name = "txtAliqInterna";
            this.txtAliqInterna.numero_casas_decimais_manual = 6;
            this.txtAliqInterna.Size = new System.Drawing.Size(110, 18);
            this.txtAliqInterna.TabIndex = 493;
            this.txtAliqInterna.Text = "0,0000";
            this.txtAliqInterna.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtAliqInterna, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtAliqInterna.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtPerComPob_PreviewKeyDown);
            // 
            // txtpFCPUFDest
            // 
            this.txtpFCPUFDest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpFCPUFDest.casas_decimais_manual = false;
            this.txtpFCPUFDest.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpFCPUFDest.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpFCPUFDest.Location = new System.Drawing.Point(156, 39);
            this.txtpFCPUFDest.Name = "txtpFCPUFDest";
            this.txtpFCPUFDest.numero_casas_decimais_manual = 2;
            this.txtpFCPUFDest.Size = new System.Drawing.Size(70, 18);
            this.txtpFCPUFDest.TabIndex = 2;
            this.txtpFCPUFDest.Text = "0,00";
            this.txtpFCPUFDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpFCPUFDest, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpFCPUFDest.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtpFCPUFDest.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvBCFCPUFDest
            // 
            this.txtvBCFCPUFDest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvBCFCPUFDest.casas_decimais_manual = false;
            this.txtvBCFCPUFDest.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvBCFCPUFDest.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvBCFCPUFDest.Location = new System.Drawing.Point(81, 39);
            this.txtvBCFCPUFDest.Name = "txtvBCFCPUFDest";
            this.txtvBCFCPUFDest.numero_casas_decimais_manual = 6;
            this.txtvBCFCPUFDest.Size = new System.Drawing.Size(70, 18);
            this.txtvBCFCPUFDest.TabIndex = 1;
            this.txtvBCFCPUFDest.Text = "0,0000";
            this.txtvBCFCPUFDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvBCFCPUFDest, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvBCFCPUFDest.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtvBCFCPUFDest.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpICMSUFDest
            // 
            this.txtpICMSUFDest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpICMSUFDest.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.Quatro;
            this.txtpICMSUFDest.casas_decimais_manual = true;
            this.txtpICMSUFDest.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpICMSUFDest.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpICMSUFDest.Location = new System.Drawing.Point(231, 39);
            this.txtpICMSUFDest.Name = "txtpICMSUFDest";
            this.txtpICMSUFDest.numero_casas_decimais_manual = 6;
            this.txtpICMSUFDest.Size = new System.Drawing.Size(73, 18);
            this.txtpICMSUFDest.TabIndex = 3;
            this.txtpICMSUFDest.Text = "0,0000";
            this.txtpICMSUFDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpICMSUFDest, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpICMSUFDest.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtpICMSUFDest.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvFCPICMS_Valor
            // 
            this.txtvFCPICMS_Valor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvFCPICMS_Valor.casas_decimais_manual = false;
            this.txtvFCPICMS_Valor.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvFCPICMS_Valor.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvFCPICMS_Valor.Location = new System.Drawing.Point(189, 39);
            this.txtvFCPICMS_Valor.Name = "txtvFCPICMS_Valor";
            this.txtvFCPICMS_Valor.numero_casas_decimais_manual = 2;
            this.txtvFCPICMS_Valor.Size = new System.Drawing.Size(90, 18);
            this.txtvFCPICMS_Valor.TabIndex = 11;
            this.txtvFCPICMS_Valor.Text = "0,00";
            this.txtvFCPICMS_Valor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvFCPICMS_Valor, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvFCPICMS_Valor.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtvFCPICMS_Valor.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvBCFCPICMS
            // 
            this.txtvBCFCPICMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvBCFCPICMS.casas_decimais_manual = false;
            this.txtvBCFCPICMS.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvBCFCPICMS.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvBCFCPICMS.Location = new System.Drawing.Point(3, 39);
            this.txtvBCFCPICMS.Name = "txtvBCFCPICMS";
            this.txtvBCFCPICMS.numero_casas_decimais_manual = 2;
            this.txtvBCFCPICMS.Size = new System.Drawing.Size(84, 18);
            this.txtvBCFCPICMS.TabIndex = 9;
            this.txtvBCFCPICMS.Text = "0,00";
            this.txtvBCFCPICMS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvBCFCPICMS, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvBCFCPICMS.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtvBCFCPICMS.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvFCPICMSPerc
            // 
            this.txtvFCPICMSPerc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvFCPICMSPerc.casas_decimais_manual = false;
            this.txtvFCPICMSPerc.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvFCPICMSPerc.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvFCPICMSPerc.Location = new System.Drawing.Point(93, 39);
            this.txtvFCPICMSPerc.Name = "txtvFCPICMSPerc";
            this.txtvFCPICMSPerc.numero_casas_decimais_manual = 6;
            this.txtvFCPICMSPerc.Size = new System.Drawing.Size(90, 18);
            this.txtvFCPICMSPerc.TabIndex = 10;
            this.txtvFCPICMSPerc.Text = "0,0000";
            this.txtvFCPICMSPerc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvFCPICMSPerc, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvFCPICMSPerc.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtvFCPICMSPerc.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtFCPValorICMS_ST
            // 
            this.txtFCPValorICMS_ST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFCPValorICMS_ST.casas_decimais_manual = false;
            this.txtFCPValorICMS_ST.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFCPValorICMS_ST.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtFCPValorICMS_ST.Location = new System.Drawing.Point(189, 35);
            this.txtFCPValorICMS_ST.Name = "txtFCPValorICMS_ST";
            this.txtFCPValorICMS_ST.numero_casas_decimais_manual = 2;
            this.txtFCPValorICMS_ST.Size = new System.Drawing.Size(90, 18);
            this.txtFCPValorICMS_ST.TabIndex = 14;
            this.txtFCPValorICMS_ST.Text = "0,00";
            this.txtFCPValorICMS_ST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtFCPValorICMS_ST, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtFCPValorICMS_ST.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtFCPValorICMS_ST.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtFCPBCICMS_ST
            // 
            this.txtFCPBCICMS_ST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFCPBCICMS_ST.casas_decimais_manual = false;
            this.txtFCPBCICMS_ST.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFCPBCICMS_ST.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtFCPBCICMS_ST.Location = new System.Drawing.Point(3, 35);
            this.txtFCPBCICMS_ST.Name = "txtFCPBCICMS_ST";
            this.txtFCPBCICMS_ST.numero_casas_decimais_manual = 2;
            this.txtFCPBCICMS_ST.Size = new System.Drawing.Size(84, 18);
            this.txtFCPBCICMS_ST.TabIndex = 12;
            this.txtFCPBCICMS_ST.Text = "0,00";
            this.txtFCPBCICMS_ST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtFCPBCICMS_ST, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtFCPBCICMS_ST.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtFCPBCICMS_ST.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtFCPPerICMS_ST
            // 
            this.txtFCPPerICMS_ST.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFCPPerICMS_ST.casas_decimais_manual = false;
            this.txtFCPPerICMS_ST.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFCPPerICMS_ST.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtFCPPerICMS_ST.Location = new System.Drawing.Point(93, 35);
            this.txtFCPPerICMS_ST.Name = "txtFCPPerICMS_ST";
            this.txtFCPPerICMS_ST.numero_casas_decimais_manual = 6;
            this.txtFCPPerICMS_ST.Size = new System.Drawing.Size(90, 18);
            this.txtFCPPerICMS_ST.TabIndex = 13;
            this.txtFCPPerICMS_ST.Text = "0,0000";
            this.txtFCPPerICMS_ST.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtFCPPerICMS_ST, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtFCPPerICMS_ST.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtFCPPerICMS_ST.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtFCPValorRet
            // 
            this.txtFCPValorRet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFCPValorRet.casas_decimais_manual = false;
            this.txtFCPValorRet.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFCPValorRet.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtFCPValorRet.Location = new System.Drawing.Point(189, 35);
            this.txtFCPValorRet.Name = "txtFCPValorRet";
            this.txtFCPValorRet.numero_casas_decimais_manual = 2;
            this.txtFCPValorRet.Size = new System.Drawing.Size(90, 18);
            this.txtFCPValorRet.TabIndex = 17;
            this.txtFCPValorRet.Text = "0,00";
            this.txtFCPValorRet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtFCPValorRet, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtFCPValorRet.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtFCPValorRet.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtFCPBCRetido
            // 
            this.txtFCPBCRetido.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFCPBCRetido.casas_decimais_manual = false;
            this.txtFCPBCRetido.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFCPBCRetido.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtFCPBCRetido.Location = new System.Drawing.Point(3, 35);
            this.txtFCPBCRetido.Name = "txtFCPBCRetido";
            this.txtFCPBCRetido.numero_casas_decimais_manual = 2;
            this.txtFCPBCRetido.Size = new System.Drawing.Size(84, 18);
            this.txtFCPBCRetido.TabIndex = 15;
            this.txtFCPBCRetido.Text = "0,00";
            this.txtFCPBCRetido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtFCPBCRetido, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtFCPBCRetido.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtFCPBCRetido.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtFCPPerRetido
            // 
            this.txtFCPPerRetido.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFCPPerRetido.casas_decimais_manual = false;
            this.txtFCPPerRetido.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFCPPerRetido.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtFCPPerRetido.Location = new System.Drawing.Point(93, 35);
            this.txtFCPPerRetido.Name = "txtFCPPerRetido";
            this.txtFCPPerRetido.numero_casas_decimais_manual = 6;
            this.txtFCPPerRetido.Size = new System.Drawing.Size(90, 18);
            this.txtFCPPerRetido.TabIndex = 16;
            this.txtFCPPerRetido.Text = "0,0000";
            this.txtFCPPerRetido.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtFCPPerRetido, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtFCPPerRetido.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtFCPPerRetido.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpSt
            // 
            this.txtpSt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpSt.casas_decimais_manual = false;
            this.txtpSt.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpSt.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpSt.Location = new System.Drawing.Point(90, 39);
            this.txtpSt.Name = "txtpSt";
            this.txtpSt.numero_casas_decimais_manual = 6;
            this.txtpSt.Size = new System.Drawing.Size(84, 18);
            this.txtpSt.TabIndex = 18;
            this.txtpSt.Text = "0,0000";
            this.txtpSt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpSt, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpSt.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtpSt.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpICMSInter
            // 
            this.txtpICMSInter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpICMSInter.casas_decimais_manual = false;
            this.txtpICMSInter.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpICMSInter.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpICMSInter.Location = new System.Drawing.Point(309, 39);
            this.txtpICMSInter.Name = "txtpICMSInter";
            this.txtpICMSInter.numero_casas_decimais_manual = 6;
            this.txtpICMSInter.Size = new System.Drawing.Size(73, 18);
            this.txtpICMSInter.TabIndex = 4;
            this.txtpICMSInter.Text = "0,0000";
            this.txtpICMSInter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpICMSInter, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpICMSInter.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtpICMSInter.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtpICMSInterPart
            // 
            this.txtpICMSInterPart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpICMSInterPart.casas_decimais_manual = false;
            this.txtpICMSInterPart.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtpICMSInterPart.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtpICMSInterPart.Location = new System.Drawing.Point(387, 39);
            this.txtpICMSInterPart.Name = "txtpICMSInterPart";
            this.txtpICMSInterPart.numero_casas_decimais_manual = 6;
            this.txtpICMSInterPart.Size = new System.Drawing.Size(73, 18);
            this.txtpICMSInterPart.TabIndex = 5;
            this.txtpICMSInterPart.Text = "0,0000";
            this.txtpICMSInterPart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtpICMSInterPart, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtpICMSInterPart.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtpICMSInterPart.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvBCUFDest
            // 
            this.txtvBCUFDest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvBCUFDest.Casas_Decimais = Meus_Controles.TextBox_Monetario.NDecimais.Quatro;
            this.txtvBCUFDest.casas_decimais_manual = true;
            this.txtvBCUFDest.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvBCUFDest.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvBCUFDest.Location = new System.Drawing.Point(5, 39);
            this.txtvBCUFDest.Name = "txtvBCUFDest";
            this.txtvBCUFDest.numero_casas_decimais_manual = 2;
            this.txtvBCUFDest.Size = new System.Drawing.Size(70, 18);
            this.txtvBCUFDest.TabIndex = 0;
            this.txtvBCUFDest.Text = "0,00";
            this.txtvBCUFDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvBCUFDest, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvBCUFDest.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtvBCUFDest.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvFCPUFDest
            // 
            this.txtvFCPUFDest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtvFCPUFDest.casas_decimais_manual = false;
            this.txtvFCPUFDest.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtvFCPUFDest.ForeColor = System.Drawing.Color.RoyalBlue;
            this.txtvFCPUFDest.Location = new System.Drawing.Point(466, 39);
            this.txtvFCPUFDest.Name = "txtvFCPUFDest";
            this.txtvFCPUFDest.numero_casas_decimais_manual = 2;
            this.txtvFCPUFDest.Size = new System.Drawing.Size(73, 18);
            this.txtvFCPUFDest.TabIndex = 6;
            this.txtvFCPUFDest.Text = "0,00";
            this.txtvFCPUFDest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txtvFCPUFDest, "Percentual adicional inserido na alíquota interna da UF de destino, relativo ao F" +
        "undo de Combate à Pobreza (FCP) naquela UF.");
            this.txtvFCPUFDest.Enter += new System.EventHandler(this.txtvBCUFDest_Enter);
            this.txtvFCPUFDest.Validating += new System.ComponentModel.CancelEventHandler(this.txtvBCUFDest_Validating);
            // 
            // txtvICMSUFDest
            // 
            this.txtvICMSUFDest.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
    }
}
}
